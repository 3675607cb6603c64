/*
 * Drives the settings screen through the app host. The switches store and show their flipped
 * states, which survive a host reset and control click feedback. The update fills every cached
 * table from the service, after which drawer navigation reaches the case search. An unreachable
 * service leaves the update flag false and only the no-net dialog open.
 */
using Android.Widget;
using IxmeTra.Elements;
using IxmeTra.source;
using StandIn;
using Xunit;

namespace IxmeTra.Tests;

public class SettingsTests : AppTest
{
    [Fact]
    public void A_switch_click_stores_and_shows_the_other_state_and_click_feedback_follows_the_stored_states()
    {
        Launch();
        // Drawer item 4 opens the settings screen, and sound starts off.
        Item("listDrawer", 4);
        Assert.IsType<ViewOptions>(Host.Current);
        Assert.Equal(Resource.Drawable.btn_switch_off, Host.Find<ImageView>("imgSound").ImageResource);

        Click("imgSound");
        Click("imgVibrator");
        Assert.Equal(Resource.Drawable.btn_switch_on, Host.Find<ImageView>("imgSound").ImageResource);
        Assert.Equal(Resource.Drawable.btn_switch_on, Host.Find<ImageView>("imgVibrator").ImageResource);
        Assert.Equal(Resource.Drawable.btn_switch_on, new VibratorAndSound(Host.Current).getSound());
        // Clears sounds and vibrations so only the next drawer click is counted: one sound and one
        // 100 ms vibration.
        VibratorAndSound.Pool.Played.Clear();
        Host.Vibrator.Vibrations.Clear();
        Item("listDrawer", 0);
        Assert.Equal(new[] { "click" }, VibratorAndSound.Pool.Played);
        Assert.Equal(new long[] { 100 }, Host.Vibrator.Vibrations);

        Click("imgSound");
        Assert.Equal(Resource.Drawable.btn_switch_off, Host.Find<ImageView>("imgSound").ImageResource);
        VibratorAndSound.Pool.Played.Clear();
        Item("listDrawer", 0);
        Assert.Empty(VibratorAndSound.Pool.Played);
        // There are three vibrations since the last clear: the drawer click, the sound switch
        // click and this drawer click. No sound plays because sound is now off.
        Assert.Equal(3, Host.Vibrator.Vibrations.Count);

        // The reset keeps DataDir, so the stored switch states must come back: sound off and
        // vibrator on.
        Host.Reset(DataDir);
        Launch();
        Item("listDrawer", 4);
        Assert.Equal(Resource.Drawable.btn_switch_off, Host.Find<ImageView>("imgSound").ImageResource);
        Assert.Equal(Resource.Drawable.btn_switch_on, Host.Find<ImageView>("imgVibrator").ImageResource);
    }

    [Fact]
    public void The_update_fills_the_cache_from_the_service_and_opens_the_screens_that_need_it()
    {
        Launch();
        Item("listDrawer", 4);
        Click("btnUpdateData");

        Assert.Equal("تم تحديث البيانات الأساسية", Host.Toasts.Single());
        Assert.True(new VibratorAndSound(Host.Current).isUpdateData());
        var helper = new MySQLiteOpenHelper(Host.Current, "IxmeTra.db", null, 1);
        Assert.Equal(new[] { "الكل", "أمانة العاصمة", "محافظة تعز", "محافظة عدن" }, new RetSideDataSource(helper).getList());
        Assert.Equal(new[] { "الكل", "مديرية السبعين", "مديرية الصافية" }, new RetSideImpDataSource(helper).getList(1));
        Assert.Equal(new[] { "الكل", "حي الزراعة", "حي الصافية" }, new RetPlaceDataSource(helper).getList(1, 11));
        Assert.Equal(1, new RetSideImportDataSource(helper).getFld_SideImNo("ديوان عام الوزارة"));
        // The import list has no all entry, unlike the side lists above.
        Assert.Equal(new[] { "محاكم أمانة العاصمة", "محاكم محافظة عدن" }, new RetSideImportDataSource(helper).getList());
        Assert.Equal(3, new RetCourtsDataSource(helper).getList().Count);
        // A court name missing from the cache gives -1.
        Assert.Equal(-1, new RetCourtsDataSource(helper).getFld_PlaceCourtsNo("المحكمة العسكرية المركزية"));

        Item("listDrawer", 2);
        Assert.IsType<CaseSearchView>(Host.Current);
    }

    [Fact]
    public void With_the_service_unreachable_the_update_shows_the_no_net_dialog_and_changes_nothing()
    {
        // Points the service at a closed address, so every download fails.
        Environment.SetEnvironmentVariable("IXMETRA_API_URL", ClosedUrl());
        Launch();
        Item("listDrawer", 4);
        Click("btnUpdateData");

        Assert.Equal("الهاتف غير متصل بالإنترنت .", Text("dialog_content"));
        Assert.False(new VibratorAndSound(Host.Current).isUpdateData());
        // No progress dialog remains open after the failure.
        Assert.Empty(Host.Dialogs.OfType<Android.App.ProgressDialog>());
        Click("btn_item_left");
        Assert.IsType<ViewOptions>(Host.Current);
    }
}
