// Resource ids of the app, checked in as classic Xamarin.Android projects did. The values are
// those that Debian's aapt gives the files under Resources/ (file names lowercased, as the
// Xamarin build does); snackbar_text and snackbar_action are ids of the Material library.

namespace IxmeTra
{
    public partial class Resource
    {
        public partial class Animation
        {
            public const int shake = 0x7f040000;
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
            public const int txtTitle = 0x7f080000;
            public const int spinnerSide = 0x7f080001;
            public const int spinnerSideImp = 0x7f080002;
            public const int spinnerPlace = 0x7f080003;
            public const int edtName = 0x7f080004;
            public const int btnSearch = 0x7f080005;
            public const int listDrawer = 0x7f080006;
            public const int edtNumber = 0x7f080007;
            public const int spinnerSideImport = 0x7f080008;
            public const int spinnerCourts = 0x7f080009;
            public const int edtCaseNo = 0x7f08000a;
            public const int webView = 0x7f08000b;
            public const int webView1 = 0x7f08000c;
            public const int fab = 0x7f08000d;
            public const int txtAppName = 0x7f08000e;
            public const int txtVersion = 0x7f08000f;
            public const int btnSearchListAmeens = 0x7f080010;
            public const int btnSearchListAmeens2 = 0x7f080011;
            public const int btnSittings = 0x7f080012;
            public const int btnSearchCases = 0x7f080013;
            public const int btnTreatment = 0x7f080014;
            public const int btnInformation = 0x7f080015;
            public const int txtSound = 0x7f080016;
            public const int imgSound = 0x7f080017;
            public const int txtVibrator = 0x7f080018;
            public const int imgVibrator = 0x7f080019;
            public const int btnUpdateData = 0x7f08001a;
            public const int edtDate = 0x7f08001b;
            public const int edtJudge = 0x7f08001c;
            public const int listSittings = 0x7f08001d;
            public const int edtVchNo = 0x7f08001e;
            public const int edtYearNo = 0x7f08001f;
            public const int edtCustMobile = 0x7f080020;
            public const int listTreatment = 0x7f080021;
            public const int txtNumber = 0x7f080022;
            public const int ltxtCaseHandlyNo = 0x7f080023;
            public const int txtCaseHandlyNo = 0x7f080024;
            public const int ltxtSideName = 0x7f080025;
            public const int txtSideName = 0x7f080026;
            public const int ltxtSideImName = 0x7f080027;
            public const int txtSideImName = 0x7f080028;
            public const int ltxtPlaceCourtsName = 0x7f080029;
            public const int txtPlaceCourtsName = 0x7f08002a;
            public const int ltxtOrderTypeName = 0x7f08002b;
            public const int txtOrderTypeName = 0x7f08002c;
            public const int ltxtKindCasePrimName = 0x7f08002d;
            public const int txtKindCasePrimName = 0x7f08002e;
            public const int ltxtVictimFrom = 0x7f08002f;
            public const int txtVictimFrom = 0x7f080030;
            public const int ltxtVictimTo = 0x7f080031;
            public const int txtVictimTo = 0x7f080032;
            public const int ltxtCaseCrimes = 0x7f080033;
            public const int txtCaseCrimes = 0x7f080034;
            public const int ltxtInfoDate = 0x7f080035;
            public const int txtInfoDate = 0x7f080036;
            public const int ltxtFirstSettingDate = 0x7f080037;
            public const int txtFirstSettingDate = 0x7f080038;
            public const int ltxtCaseLastSeatDate = 0x7f080039;
            public const int txtCaseLastSeatDate = 0x7f08003a;
            public const int ltxtCaseSeatCount = 0x7f08003b;
            public const int txtCaseSeatCount = 0x7f08003c;
            public const int ltxtStateName = 0x7f08003d;
            public const int txtStateName = 0x7f08003e;
            public const int ltxtEmployeeName = 0x7f08003f;
            public const int txtEmployeeName = 0x7f080040;
            public const int ltxtEmployeeName1 = 0x7f080041;
            public const int txtEmployeeName1 = 0x7f080042;
            public const int dialog_title = 0x7f080043;
            public const int dialog_content = 0x7f080044;
            public const int btn_item_left = 0x7f080045;
            public const int information_img = 0x7f080046;
            public const int dispaly_print_web1 = 0x7f080047;
            public const int dispaly_print_web2 = 0x7f080048;
            public const int dispaly_print_fab = 0x7f080049;
            public const int imgDrawer = 0x7f08004a;
            public const int txtDrawer = 0x7f08004b;
            public const int imgDrawer2 = 0x7f08004c;
            public const int textViewColHead1 = 0x7f08004d;
            public const int textViewColumn1 = 0x7f08004e;
            public const int textViewColHead2 = 0x7f08004f;
            public const int textViewColumn2 = 0x7f080050;
            public const int textViewColHead3 = 0x7f080051;
            public const int textViewColumn3 = 0x7f080052;
            public const int textViewColHead4 = 0x7f080053;
            public const int textViewColumn4 = 0x7f080054;
            public const int textViewColHead5 = 0x7f080055;
            public const int textViewColumn5 = 0x7f080056;
            public const int textViewColHead6 = 0x7f080057;
            public const int textViewColumn6 = 0x7f080058;
            public const int textViewColHead7 = 0x7f080059;
            public const int textViewColumn7 = 0x7f08005a;
            public const int textViewColHead8 = 0x7f08005b;
            public const int textViewColumn8 = 0x7f08005c;
            public const int textViewColHead9 = 0x7f08005d;
            public const int textViewColumn9 = 0x7f08005e;
            public const int textViewColHead10 = 0x7f08005f;
            public const int textViewColumn10 = 0x7f080060;
            public const int textViewRow = 0x7f080061;
            public const int toast_text = 0x7f080062;
            public const int snackbar_action = 0x7f080063;
            public const int snackbar_text = 0x7f080064;
        }

        public partial class Layout
        {
            public const int activity_ameen_search = 0x7f030000;
            public const int activity_ameen_search2 = 0x7f030001;
            public const int activity_case_search = 0x7f030002;
            public const int activity_display_report_landscape = 0x7f030003;
            public const int activity_information = 0x7f030004;
            public const int activity_main = 0x7f030005;
            public const int activity_options = 0x7f030006;
            public const int activity_sitting = 0x7f030007;
            public const int activity_treatment = 0x7f030008;
            public const int CourtSittingsStyle1 = 0x7f030009;
            public const int dialog_content_title = 0x7f03000a;
            public const int dialog_routine = 0x7f03000b;
            public const int dispaly_print = 0x7f03000c;
            public const int drawerScreen = 0x7f03000d;
            public const int drawerScreen2 = 0x7f03000e;
            public const int HomeScreenLayout2 = 0x7f03000f;
            public const int spinner_item = 0x7f030010;
            public const int toast = 0x7f030011;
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
