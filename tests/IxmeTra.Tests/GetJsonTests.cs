/*
 * Checks how getUrl builds addresses from IXMETRA_API_URL, how GetJson gets a token from the API
 * replacement and downloads a list, and how the parsers turn hand-written JSON into rows. The
 * parser checks show rows being dropped and bad fields becoming defaults.
 */
using IxmeTra.Elements;
using IxmeTra.WebAPI;
using Xunit;

namespace IxmeTra.Tests;

public class GetJsonTests : AppTest
{
    [Fact]
    public void Addresses_start_at_the_configured_service_and_carry_their_filters()
    {
        // AppTest already set the variable to the server's address, so getUrl must read it again
        // when an address is built; port 9 is never contacted, since only the address text is
        // compared.
        Environment.SetEnvironmentVariable("IXMETRA_API_URL", "http://127.0.0.1:9");
        // Every address carries the Yaho parameter first.
        string yaho = "Yaho=" + ValueStatic.getYaho();

        Assert.Equal("http://127.0.0.1:9/Conn?" + yaho, getUrl.conn());
        Assert.Equal("http://127.0.0.1:9/GetJson9?" + yaho + "&Fld_SideImNo=NULL&Fld_CourtTypeNo=NULL", getUrl.courts("NULL", "NULL"));
        // Values are not URL-encoded: spaces and Arabic text stay as they are.
        Assert.Equal("http://127.0.0.1:9/GetJson6?" + yaho + "&Fld_CaseHandlyNo=3 - 2022&Fld_SideImpNo=2&Fld_PlaceCourtsNo=1"
            + "&Fld_KindCaseNo=0&Fld_KindCasePrimeNo=0", getUrl.caseData("3 - 2022", 2, 1, 0, 0));
        Assert.Equal("http://127.0.0.1:9/GetJson?" + yaho + "&Fld_SideNo=1&Fld_PlaceNo=NULL&Fld_SideImpNo=11&Fld_AminStat=NULL"
            + "&wdname=علي&Fld_warant_No=NULL", getUrl.wardenDataByName("1", "NULL", "11", "NULL", "علي"));
        Assert.EndsWith("&Fld_warant_No=1003", getUrl.wardenDataByNumber("1003"));
        Assert.EndsWith("/GetJson10?" + yaho + "&Fld_SideImNo=2&Fld_PlaceCourtsNo=1&SittingDate=2026/12/20", getUrl.caseSittingDataByDate(2, 1, "2026/12/20"));
        // An empty value still adds its parameter, with nothing after the '='.
        Assert.EndsWith("/GetJson2?" + yaho + "&VchNo=150&YearNo=2024&CustMobile1=", getUrl.inOutData(150, 2024, ""));
    }

    [Fact]
    public void A_token_from_the_service_lets_a_list_download_and_a_request_without_one_is_refused()
    {
        Launch();
        var getJson = new GetJson();

        // After launch, a token is expected to be held already.
        Assert.False(string.IsNullOrEmpty(ValueStatic.token));
        Assert.Equal("Bearer", ValueStatic.valueToken.TypeConncetion);
        var sides = getJson.listRetSide(getJson.getJson(getUrl.side()));
        // The replacement's data has three sides; listString holds "الكل" followed by their names.
        Assert.Equal(new[] { 1, 2, 3 }, sides.Select(s => s.Fld_SideNo));
        Assert.Equal("أمانة العاصمة", sides[0].Fld_SideName);
        Assert.Equal(new[] { "الكل", "أمانة العاصمة", "محافظة عدن", "محافظة تعز" }, getJson.listString);

        // The server issued no such token, so it answers 401; getJson returns text starting with
        // "Error: " instead of throwing, and parsing that text throws.
        ValueStatic.token = "not-issued";
        string refused = getJson.getJson(getUrl.side());
        Assert.StartsWith("Error: ", refused);
        Assert.Contains("401", refused);
        Assert.ThrowsAny<Exception>(() => getJson.listRetSide(refused));
    }

    [Fact]
    public void Parsers_drop_military_courts_and_sittings_without_a_decision()
    {
        var getJson = new GetJson();
        // The named military court is dropped. The court numbered "x" is kept with number 0, and
        // its missing fields are 0.
        var courts = getJson.listRetCourts("[{\"fld_PlaceCourtsNo\":1,\"fld_SideImNo\":2,\"fld_CourtTypeNo\":1,\"fld_PlaceCourtsName\":\"محكمة غرب\"},"
            + "{\"fld_PlaceCourtsNo\":4,\"fld_PlaceCourtsName\":\"المحكمة العسكرية\"},{\"fld_PlaceCourtsNo\":\"x\",\"fld_PlaceCourtsName\":\"محكمة\"}]");
        Assert.Equal(new[] { 1, 0 }, courts.Select(c => c.fld_PlaceCourtsNo));
        Assert.Equal(0, courts[1].fld_SideImNo);

        // SEAT is replaced by a bare JSON number and DEC by a decision text.
        string sitting = "{\"Fld_CaseMachineNo\":\"m\",\"Fld_CaseHandlyNo\":\"3 - 2022\",\"Fld_SeatNo\":SEAT,\"Fld_SeatDate\":\"2022/04/02\","
            + "\"Fld_StateName\":\"s\",\"Fld_EmployeeName\":\"j\",\"Fld_EmployeeName5\":\"c\",\"Fld_SitDecisson\":\"DEC\",\"Fld_NextSeatDate\":\"n\",\"Fld_SeatIndex\":\"1\"}";
        // The second sitting has an empty decision, so only seat 1 is kept.
        var sittings = getJson.listRetSittings("[" + sitting.Replace("SEAT", "1").Replace("DEC", "تأجيل") + ","
            + sitting.Replace("SEAT", "2").Replace("DEC", "") + "]");
        Assert.Equal(1, sittings.Single().Fld_SeatNo);

        var trustees = getJson.listRetwardenData("[{\"wdname\":\"سالم\",\"Fld_warant_No\":\"x\"}]");
        Assert.Equal("سالم", trustees.Single().wdname);
        Assert.Equal(0, trustees[0].Fld_warant_No);
        // A bad number becomes 0, and a missing text field becomes null.
        Assert.Null(trustees[0].Fld_SideName);
    }

    [Fact]
    public void Court_sittings_are_numbered_after_the_judge_filter_and_their_dates_put_the_day_first()
    {
        Launch();
        var getJson = new GetJson();
        // The replacement matches this day against each case's next sitting date.
        string json = getJson.getJson(getUrl.caseSittingDataByDate(2, 1, "2026/12/20"));

        // An empty judge filter keeps both rows, numbered from 1.
        var all = getJson.listRetCourtSittingsData(json, "");
        Assert.Equal(new[] { "1", "2" }, all.Select(s => s.Number));
        // Dates come back day first.
        Assert.Equal("15/03/2022", all[0].Fld_InfoDate);
        Assert.Equal("02/04/2022", all[0].Fld_FirstSettingDate);
        Assert.Equal(new DateTime(2022, 3, 15), all[0].Fld_CaseStateDate);

        // A part of the judge's name is enough, and numbering restarts at 1 after the filter.
        var one = getJson.listRetCourtSittingsData(json, "العريقي");
        Assert.Equal("7 - 2023", one.Single().Fld_CaseHandlyNo);
        Assert.Equal("1", one[0].Number);
    }
}
