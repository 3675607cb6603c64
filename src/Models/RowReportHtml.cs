/*
 * Holds HTML and a separate print variant of both body and title, plus the integers Id, Index,
 * PlaceCourtValueId and Orientation; DataStatic.rowReportHtml can keep one.
 */
using System;

namespace IxmeTra.Models
{
    public class RowReportHtml
    {
        public int Id { get; set; }
        public int PlaceCourtValueId { get; set; }
        public int Index { get; set; }
        public string Html { get; set; }
        public string HtmlPrint { get; set; }
        public string Title { get; set; }
        public string TitlePrint { get; set; }
        public int Orientation { get; set; }


    }
}
