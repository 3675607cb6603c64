/*
 * Seeds the five lookup tables (sides, side imps, places, import sides and courts) through their
 * data sources on one helper, then checks the lists and name-to-number lookups that the search
 * screens read. AppTest gives each test a new data folder, so the database file holds only the
 * rows added here. The tests cover order, the "الكل" entry, LIKE matching, skipped duplicate keys,
 * removal and a version bump.
 */
using IxmeTra.Models;
using IxmeTra.source;
using StandIn;
using Xunit;

namespace IxmeTra.Tests;

/// <summary>The lookup cache on real SQLite, in the test's data folder.</summary>
public class CacheTests : AppTest
{
    /// <summary>
    /// Opened at version 1; other tests open the same file name with a new helper to check what the
    /// file still holds.
    /// </summary>
    readonly MySQLiteOpenHelper helper;

    public CacheTests()
    {
        // The launched activity serves as the context for the database.
        helper = new MySQLiteOpenHelper(Launch(), "IxmeTra.db", null, 1);
        // Sides are added out of key order, so the expected list shows that reading does not
        // follow insertion order.
        new RetSideDataSource(helper).add(new List<RetSide>
        {
            new RetSide { Fld_SideNo = 2, Fld_SideName = "محافظة عدن" }, new RetSide { Fld_SideNo = 1, Fld_SideName = "أمانة العاصمة" },
        });
        new RetSideImpDataSource(helper).add(new List<RetSideImp>
        {
            new RetSideImp { Fld_SideNo = 1, Fld_SideImpNo = 11, Fld_SideImpName = "مديرية الصافية" },
            new RetSideImp { Fld_SideNo = 2, Fld_SideImpNo = 21, Fld_SideImpName = "مديرية كريتر" },
        });
        // Both places have the same name under different sides, so a lookup by name alone matches
        // two rows and only the side and side-imp filters can tell them apart.
        new RetPlaceDataSource(helper).add(new List<RetPlace>
        {
            new RetPlace { Fld_SideNo = 1, Fld_SideImpNo = 11, Fld_PlaceNo = 101, Fld_PlaceName = "حي الصافية" },
            new RetPlace { Fld_SideNo = 2, Fld_SideImpNo = 21, Fld_PlaceNo = 201, Fld_PlaceName = "حي الصافية" },
        });
        // Import side 1 is the one the list is expected to leave out, but its number is still
        // expected to be found by name.
        new RetSideImportDataSource(helper).add(new List<RetSideImport>
        {
            new RetSideImport { fld_SideImNo = 1, fld_SideImName = "ديوان عام الوزارة" },
            new RetSideImport { fld_SideImNo = 2, fld_SideImName = "محاكم أمانة العاصمة" },
        });
        // Both courts are under import side 2 and differ by type; the Latin name lets the
        // case-insensitive LIKE lookup be checked.
        new RetCourtsDataSource(helper).add(new List<RetCourts>
        {
            new RetCourts { fld_PlaceCourtsNo = 1, fld_SideImNo = 2, fld_CourtTypeNo = 1, fld_PlaceCourtsName = "محكمة غرب الأمانة" },
            new RetCourts { fld_PlaceCourtsNo = 2, fld_SideImNo = 2, fld_CourtTypeNo = 2, fld_PlaceCourtsName = "Court_B" },
        });
    }

    [Fact]
    public void Lists_come_sorted_with_all_first_and_without_the_ministry_import_side()
    {
        Assert.Equal(new[] { "الكل", "أمانة العاصمة", "محافظة عدن" }, new RetSideDataSource(helper).getList());
        // Only the side imp of side 2 is kept.
        Assert.Equal(new[] { "الكل", "مديرية كريتر" }, new RetSideImpDataSource(helper).getList(2));
        // Side -1, the value lookups give for no match, matches no row, so only "الكل" remains.
        Assert.Equal(new[] { "الكل" }, new RetSideImpDataSource(helper).getList(-1));
        Assert.Equal(new[] { "الكل", "حي الصافية" }, new RetPlaceDataSource(helper).getList(1, 11));
        Assert.Equal(new[] { "محاكم أمانة العاصمة" }, new RetSideImportDataSource(helper).getList());
        // The courts list has no "الكل" entry and puts the Latin name before the Arabic one.
        Assert.Equal(new[] { "Court_B", "محكمة غرب الأمانة" }, new RetCourtsDataSource(helper).getList());
        // Of the two courts under import side 2, only Court_B has type 2.
        Assert.Equal(new[] { "Court_B" }, new RetCourtsDataSource(helper).getList(2, 2));
    }

    [Fact]
    public void Name_lookups_use_like_and_the_NULL_text_drops_a_filter()
    {
        Assert.Equal(1, new RetSideImportDataSource(helper).getFld_SideImNo("ديوان عام الوزارة"));
        // SQLite's LIKE ignores ASCII case, so "court_b" finds "Court_B".
        Assert.Equal(2, new RetCourtsDataSource(helper).getFld_PlaceCourtsNo("court_b"));
        // The % acts as a LIKE wildcard and matches the Arabic court name.
        Assert.Equal(1, new RetCourtsDataSource(helper).getFld_PlaceCourtsNo("محكمة%"));
        Assert.Equal(-1, new RetSideDataSource(helper).getFld_SideNo("الكل"));
        Assert.Equal(-1, new RetCourtsDataSource(helper).getFld_PlaceCourtsNo(null));

        var places = new RetPlaceDataSource(helper);
        // Both places match here, and 201 is the number expected back.
        Assert.Equal(201, places.getFld_PlaceNo("حي الصافية"));
        // The side filter "1" keeps only place 101; "NULL" drops the side-imp filter.
        Assert.Equal(101, places.getFld_PlaceNo("حي الصافية", "1", "NULL"));
        Assert.Equal(201, places.getFld_PlaceNo("حي الصافية", "NULL", "21"));
        // Side 1 and side imp 21 belong to different rows, so nothing matches.
        Assert.Equal(-1, places.getFld_PlaceNo("حي الصافية", "1", "21"));
        Assert.Equal(21, new RetSideImpDataSource(helper).getFld_SideImpNo("مديرية كريتر", "NULL"));
        // The district belongs to side 2, so a side filter of 1 finds nothing.
        Assert.Equal(-1, new RetSideImpDataSource(helper).getFld_SideImpNo("مديرية كريتر", "1"));
    }

    [Fact]
    public void A_row_whose_key_is_stored_already_is_not_stored_again_and_remove_empties_a_table()
    {
        // Key 1 is already stored; the unchanged list shows that the new name was not added.
        new RetSideDataSource(helper).add(new List<RetSide> { new RetSide { Fld_SideNo = 1, Fld_SideName = "مكرر" } });
        new RetCourtsDataSource(helper).add(new List<RetCourts> { new RetCourts { fld_PlaceCourtsNo = 1, fld_PlaceCourtsName = "مكرر" } });

        Assert.Equal(new[] { "الكل", "أمانة العاصمة", "محافظة عدن" }, new RetSideDataSource(helper).getList());
        Assert.Equal(2, new RetCourtsDataSource(helper).getList().Count);

        // remove empties only the courts table.
        new RetCourtsDataSource(helper).remove();
        Assert.Empty(new RetCourtsDataSource(helper).getList());
        // A new helper on the same file still finds both sides and "الكل", so the rows were
        // written to the file and remove left the sides alone.
        var reopened = new MySQLiteOpenHelper(Host.Current, "IxmeTra.db", null, 1);
        Assert.Equal(3, new RetSideDataSource(reopened).getList().Count);
    }

    [Fact]
    public void A_new_database_version_empties_the_cached_tables_and_keeps_them()
    {
        // Reopening at version 2 is expected to leave the lookup tables empty, yet still readable.
        var upgraded = new MySQLiteOpenHelper(Host.Current, "IxmeTra.db", null, 2);
        Assert.Equal(new[] { "الكل" }, new RetSideDataSource(upgraded).getList());
        Assert.Empty(new RetCourtsDataSource(upgraded).getList());
    }
}
