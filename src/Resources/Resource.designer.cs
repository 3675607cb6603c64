// Resource ids of the app, as a classic Xamarin.Android project checks in its
// Resource.designer.cs; kept in step with the files under Resources/.

namespace IxmeTra
{
    public partial class Resource
    {
        public partial class Animation
        {
            public const int shake = 0x7f010000;
        }

        public partial class Drawable
        {
            public const int arrow = 0x7f020000;
            public const int arrowTop = 0x7f020001;
            public const int btn_switch_off = 0x7f020002;
            public const int btn_switch_on = 0x7f020003;
            public const int drawable_background_succes = 0x7f020004;
            public const int drawable_text_snackbar = 0x7f020005;
            public const int empty = 0x7f020006;
            public const int newAmeen = 0x7f020007;
            public const int newCase = 0x7f020008;
            public const int newInfo = 0x7f020009;
            public const int newOptions = 0x7f02000a;
            public const int newTreatment = 0x7f02000b;
            public const int sittingBar = 0x7f02000c;
        }

        public partial class Id
        {
            public const int btn_item_left = 0x7f030000;
            public const int btnInformation = 0x7f030001;
            public const int btnSearch = 0x7f030002;
            public const int btnSearchCases = 0x7f030003;
            public const int btnSearchListAmeens = 0x7f030004;
            public const int btnSearchListAmeens2 = 0x7f030005;
            public const int btnSittings = 0x7f030006;
            public const int btnTreatment = 0x7f030007;
            public const int btnUpdateData = 0x7f030008;
            public const int dialog_content = 0x7f030009;
            public const int dialog_title = 0x7f03000a;
            public const int dispaly_print_fab = 0x7f03000b;
            public const int dispaly_print_web1 = 0x7f03000c;
            public const int dispaly_print_web2 = 0x7f03000d;
            public const int edtCaseNo = 0x7f03000e;
            public const int edtCustMobile = 0x7f03000f;
            public const int edtDate = 0x7f030010;
            public const int edtJudge = 0x7f030011;
            public const int edtName = 0x7f030012;
            public const int edtNumber = 0x7f030013;
            public const int edtVchNo = 0x7f030014;
            public const int edtYearNo = 0x7f030015;
            public const int fab = 0x7f030016;
            public const int imgDrawer = 0x7f030017;
            public const int imgDrawer2 = 0x7f030018;
            public const int imgSound = 0x7f030019;
            public const int imgVibrator = 0x7f03001a;
            public const int information_img = 0x7f03001b;
            public const int listDrawer = 0x7f03001c;
            public const int listSittings = 0x7f03001d;
            public const int listTreatment = 0x7f03001e;
            public const int ltxtCaseCrimes = 0x7f03001f;
            public const int ltxtCaseHandlyNo = 0x7f030020;
            public const int ltxtCaseLastSeatDate = 0x7f030021;
            public const int ltxtCaseSeatCount = 0x7f030022;
            public const int ltxtEmployeeName = 0x7f030023;
            public const int ltxtEmployeeName1 = 0x7f030024;
            public const int ltxtFirstSettingDate = 0x7f030025;
            public const int ltxtInfoDate = 0x7f030026;
            public const int ltxtKindCasePrimName = 0x7f030027;
            public const int ltxtOrderTypeName = 0x7f030028;
            public const int ltxtPlaceCourtsName = 0x7f030029;
            public const int ltxtSideImName = 0x7f03002a;
            public const int ltxtSideName = 0x7f03002b;
            public const int ltxtStateName = 0x7f03002c;
            public const int ltxtVictimFrom = 0x7f03002d;
            public const int ltxtVictimTo = 0x7f03002e;
            public const int snackbar_action = 0x7f03002f;
            public const int snackbar_text = 0x7f030030;
            public const int spinnerCourts = 0x7f030031;
            public const int spinnerPlace = 0x7f030032;
            public const int spinnerSide = 0x7f030033;
            public const int spinnerSideImp = 0x7f030034;
            public const int spinnerSideImport = 0x7f030035;
            public const int textViewColHead1 = 0x7f030036;
            public const int textViewColHead10 = 0x7f030037;
            public const int textViewColHead2 = 0x7f030038;
            public const int textViewColHead3 = 0x7f030039;
            public const int textViewColHead4 = 0x7f03003a;
            public const int textViewColHead5 = 0x7f03003b;
            public const int textViewColHead6 = 0x7f03003c;
            public const int textViewColHead7 = 0x7f03003d;
            public const int textViewColHead8 = 0x7f03003e;
            public const int textViewColHead9 = 0x7f03003f;
            public const int textViewColumn1 = 0x7f030040;
            public const int textViewColumn10 = 0x7f030041;
            public const int textViewColumn2 = 0x7f030042;
            public const int textViewColumn3 = 0x7f030043;
            public const int textViewColumn4 = 0x7f030044;
            public const int textViewColumn5 = 0x7f030045;
            public const int textViewColumn6 = 0x7f030046;
            public const int textViewColumn7 = 0x7f030047;
            public const int textViewColumn8 = 0x7f030048;
            public const int textViewColumn9 = 0x7f030049;
            public const int textViewRow = 0x7f03004a;
            public const int toast_text = 0x7f03004b;
            public const int txtAppName = 0x7f03004c;
            public const int txtCaseCrimes = 0x7f03004d;
            public const int txtCaseHandlyNo = 0x7f03004e;
            public const int txtCaseLastSeatDate = 0x7f03004f;
            public const int txtCaseSeatCount = 0x7f030050;
            public const int txtDrawer = 0x7f030051;
            public const int txtEmployeeName = 0x7f030052;
            public const int txtEmployeeName1 = 0x7f030053;
            public const int txtFirstSettingDate = 0x7f030054;
            public const int txtInfoDate = 0x7f030055;
            public const int txtKindCasePrimName = 0x7f030056;
            public const int txtNumber = 0x7f030057;
            public const int txtOrderTypeName = 0x7f030058;
            public const int txtPlaceCourtsName = 0x7f030059;
            public const int txtSideImName = 0x7f03005a;
            public const int txtSideName = 0x7f03005b;
            public const int txtSound = 0x7f03005c;
            public const int txtStateName = 0x7f03005d;
            public const int txtTitle = 0x7f03005e;
            public const int txtVersion = 0x7f03005f;
            public const int txtVibrator = 0x7f030060;
            public const int txtVictimFrom = 0x7f030061;
            public const int txtVictimTo = 0x7f030062;
            public const int webView = 0x7f030063;
            public const int webView1 = 0x7f030064;
        }

        public partial class Layout
        {
            public const int activity_ameen_search = 0x7f040000;
            public const int activity_ameen_search2 = 0x7f040001;
            public const int activity_case_search = 0x7f040002;
            public const int activity_display_report_landscape = 0x7f040003;
            public const int activity_information = 0x7f040004;
            public const int activity_main = 0x7f040005;
            public const int activity_options = 0x7f040006;
            public const int activity_sitting = 0x7f040007;
            public const int activity_treatment = 0x7f040008;
            public const int CourtSittingsStyle1 = 0x7f040009;
            public const int dialog_content_title = 0x7f04000a;
            public const int dialog_routine = 0x7f04000b;
            public const int dispaly_print = 0x7f04000c;
            public const int drawerScreen = 0x7f04000d;
            public const int drawerScreen2 = 0x7f04000e;
            public const int HomeScreenLayout2 = 0x7f04000f;
            public const int spinner_item = 0x7f040010;
            public const int toast = 0x7f040011;
        }

        public partial class Raw
        {
            public const int click = 0x7f050000;
        }

        public partial class String
        {
            public const int app_name = 0x7f060000;
            public const int app_version = 0x7f060001;
        }
    }
}
