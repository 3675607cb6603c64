/*
 * Checks the time limit of ToastCustom.runDownloadData: a progress dialog dismissed in time leaves
 * no snackbar, while one still showing when time runs out is closed and replaced by a failure
 * snackbar whose button finishes the screen. The timeout is checked on the treatment screen and
 * again on the settings screen.
 */
using Android.App;
using Android.Widget;
using IxmeTra.Elements;
using StandIn;
using Xunit;

namespace IxmeTra.Tests;

public class DownloadTests : AppTest
{
    [Fact]
    public void A_download_past_its_time_closes_the_progress_and_its_snackbar_finishes_the_screen()
    {
        Launch();
        Click("btnTreatment");
        var screen = Host.Current;

        var answered = ToastCustom.progressSpinner(screen);
        answered.Show();
        ToastCustom.runDownloadData(screen, answered, 1);
        Host.RunFor(300);
        answered.Dismiss();
        // Two more seconds pass after the dismissal, and no failure snackbar appears.
        Host.RunFor(2000);
        Assert.Null(Host.Current.FindViewById(Resource.Id.snackbar_text));

        TimesOut(screen);

        // Nothing has focus on the settings screen: it has no field.
        Item("listDrawer", 4);
        Assert.IsType<ViewOptions>(Host.Current);
        Assert.Null(Host.Current.CurrentFocus);
        TimesOut(Host.Current);
    }

    static void TimesOut(Activity screen)
    {
        var late = ToastCustom.progressSpinner(screen);
        late.Show();
        ToastCustom.runDownloadData(screen, late, 1);
        Host.RunFor(2500);

        Assert.False(late.IsShowing);
        Assert.StartsWith("فشل التحميل...", Text("snackbar_text"));
        Assert.Equal("موافق", Text("snackbar_action"));
        Click("snackbar_action");
        // The button removes the screen from the activity stack and returns to the main screen.
        Assert.DoesNotContain(screen, Host.Activities);
        Assert.IsType<MainActivity>(Host.Current);
    }
}
