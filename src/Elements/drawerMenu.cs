/*
 * Maps a button id to an Intent for the matching screen and returns it without starting it; an id
 * matching no branch yields an empty Intent with no target component.
 */
using Android.Content;
using Android.App;
using Android.Content.Res;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using AndroidX.DrawerLayout.Widget;

namespace IxmeTra.Elements
{
    public class drawerMenu
    {

        public static Intent menuClick(Android.App.Activity context,int id)
        {
            Intent go= new Intent();
                // This check stands apart from the else-if chain below, which begins at
                // btnSearchListAmeens2; with distinct ids at most one assignment runs.
                if(id == Resource.Id.btnSearchListAmeens) {
                    go = new Intent(context, typeof(AmeenSearchView));
                }
                if (id == Resource.Id.btnSearchListAmeens2)
                {
                    go = new Intent(context, typeof(AmeenSearchView2));
                }
                else if(id== Resource.Id.btnSittings) {
                    go = new Intent(context, typeof(SittingView));
                }
                else if(id == Resource.Id.btnSearchCases) {
                    go = new Intent(context, typeof(CaseSearchView));
                }else if(id == Resource.Id.btnTreatment) {
                    go = new Intent(context, typeof(TreatmentView));
                } else if(id == Resource.Id.btnInformation) {
                    go = new Intent(context, typeof(InformationView));
                }




            return go;
        }
    }
}
