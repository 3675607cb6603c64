/*
 * Drives the app's start flow through a test host. It launches MainActivity and checks the home
 * button labels and font, the six drawer rows, the loaded typefaces and the click sound. It then
 * checks that each home button opens its screen on top of the home, that an unmapped menu id
 * yields an intent with no target, and that a drawer choice replaces a tracked screen.
 */
using Android.Widget;
using IxmeTra.Elements;
using StandIn;
using Xunit;

namespace IxmeTra.Tests;

public class StartTests : AppTest
{
    [Fact]
    public void Launcher_shows_the_six_home_buttons_and_the_drawer_with_fonts_and_sound_loaded()
    {
        Launch();

        Assert.IsType<MainActivity>(Host.Current);
        Assert.Equal("الأمناء الشرعيين - بالمنطقة", Text("btnSearchListAmeens"));
        Assert.Equal("الأمناء الشرعيين - برقم الترخيص", Text("btnSearchListAmeens2"));
        Assert.Equal("الجلسات اليومية", Text("btnSittings"));
        Assert.Equal("القضايا", Text("btnSearchCases"));
        Assert.Equal("المعاملات", Text("btnTreatment"));
        Assert.Equal("معلومات التطبيق", Text("btnInformation"));
        Assert.Equal("fonts/NotoKufiArabic-Bold.ttf", Host.Find<Button>("btnSittings").Typeface.Path);
        // Each string is one rendered drawer row, so the Contains checks below match row 0's text
        // together with its arrow image.
        string[] rows = Rows("listDrawer");
        Assert.Equal(6, rows.Length);
        Assert.Contains("txtDrawer \"الأمناء الشرعيين\" | imgDrawer2 @arrow", rows[0]);
        Assert.Contains("txtDrawer \"معلومات التطبيق\"", rows[5]);
        Assert.NotNull(myFonts.tfShahd_Font_Regular);
        Assert.NotNull(myFonts.tfSC_REHAN);
        Assert.NotNull(myFonts.tfNizarBBCKurdish_Bold);

        // The sound is set first so that the click below records exactly one play in the pool.
        new VibratorAndSound(Host.Current).setSound(Resource.Drawable.btn_switch_on);
        Click("btnInformation");
        Assert.Equal(new[] { "click" }, VibratorAndSound.Pool.Played);
    }

    [Theory]
    [InlineData("btnSearchListAmeens", typeof(AmeenSearchView))]
    [InlineData("btnSearchListAmeens2", typeof(AmeenSearchView2))]
    [InlineData("btnSittings", typeof(SittingView))]
    [InlineData("btnSearchCases", typeof(CaseSearchView))]
    [InlineData("btnTreatment", typeof(TreatmentView))]
    [InlineData("btnInformation", typeof(InformationView))]
    public void A_home_button_opens_its_screen_over_the_home(string button, Type screen)
    {
        Launch();
        Click(button);

        Assert.IsType(screen, Host.Current);
        // The home screen stays at index 0 and exactly one screen is added, so a home button does
        // not finish MainActivity.
        Assert.IsType<MainActivity>(Host.Activities[0]);
        Assert.Equal(2, Host.Activities.Count);
    }

    [Fact]
    public void An_id_that_menuClick_does_not_map_gives_an_intent_that_opens_nothing()
    {
        var main = Launch();

        // btnSearch is not mapped by menuClick, so the intent has no component and starting it
        // throws.
        var intent = drawerMenu.menuClick(main, Resource.Id.btnSearch);

        Assert.Null(intent.Component);
        Assert.Throws<Android.App.ActivityNotFoundException>(() => main.StartActivity(intent));
    }

    [Fact]
    public void A_drawer_choice_on_a_tracked_screen_finishes_it_and_opens_the_chosen_one()
    {
        Launch();
        Click("btnTreatment");
        var treatment = Host.Current;

        // Row 5 is the information entry, matching the rows[5] check in the first test.
        Item("listDrawer", 5);

        Assert.IsType<InformationView>(Host.Current);
        Assert.DoesNotContain(treatment, Host.Activities);
        Assert.IsType<MainActivity>(Host.Activities[0]);
        // The tracking list keeps only the newly opened screen after the treatment screen is
        // finished.
        Assert.Equal(new[] { Host.Current }, ListDrawerMenu.listActivityIsOpen);
        Assert.Equal("IxmeTra", Text("txtAppName"));
        Assert.Equal("الإصدار 1.0", Text("txtVersion"));
    }
}
