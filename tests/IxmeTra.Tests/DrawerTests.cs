/*
 * Drives the main screen's drawer. Its first row is a group that adds two child rows when opened
 * and removes them when closed, without opening a screen. Three entries show a dialog that points
 * to the settings screen until the basic-data flag is set.
 */
using IxmeTra.Elements;
using StandIn;
using Xunit;

namespace IxmeTra.Tests;

public class DrawerTests : AppTest
{
    [Fact]
    public void The_trustees_group_expands_to_its_two_choices_and_collapses_again_opening_nothing()
    {
        Launch();

        Item("listDrawer", 0);
        string[] rows = Rows("listDrawer");
        // The open group adds two rows: eight rows here against six when it is closed.
        Assert.Equal(8, rows.Length);
        Assert.Contains("imgDrawer2 @arrowTop", rows[0]);
        Assert.Equal("imgDrawer @empty | txtDrawer \"بالمنطقة\"", rows[1]);
        Assert.Equal("imgDrawer @empty | txtDrawer \"برقم الترخيص\"", rows[2]);
        Assert.Single(Host.Activities);

        // The second child opens the licence-number screen, and the drawer is still reachable from
        // it.
        Item("listDrawer", 2);
        Assert.IsType<AmeenSearchView2>(Host.Current);
        Item("listDrawer", 0);
        Assert.Equal(6, Rows("listDrawer").Length);
        Assert.IsType<AmeenSearchView2>(Host.Current);
    }

    [Fact]
    public void The_three_screens_that_need_the_basic_data_refuse_with_the_no_data_dialog_until_it_is_updated()
    {
        var main = Launch();

        foreach (int position in new[] { 1, 2 })
        {
            Item("listDrawer", position);
            Assert.Contains("الإعدادات > تحديث البيانات الأساسية", Text("dialog_content"));
            Click("btn_item_left");
        }
        // With the group open, position 1 is the first child, which also needs the basic data.
        Item("listDrawer", 0);
        Item("listDrawer", 1);
        Assert.Contains("الإعدادات > تحديث البيانات الأساسية", Text("dialog_content"));
        Click("btn_item_left");
        Assert.Single(Host.Activities);

        // Sets the basic-data flag that the drawer checks, without downloading anything.
        new VibratorAndSound(main).setUpdateData(true);
        Item("listDrawer", 1);
        Assert.IsType<AmeenSearchView>(Host.Current);
    }
}
