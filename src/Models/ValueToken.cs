/*
 * Two string properties, Token and TypeConncetion, with no constructor logic.
 */
namespace IxmeTra.Models
{
    public class ValueToken
    {
        public string Token { get; set; }
        public string TypeConncetion { get; set; }
    }

}
