/*
 * Three plain holder classes that each pair a name with a value of one type: double, string or
 * bool.
 */
namespace ObbeLia.Model
{
    public class StringDoubleItem
    {
        public string name { get; set; }
        public double value { get; set; }
    }
    public class StringStringItem
    {
        public string name { get; set; }
        public string value { get; set; }
    }
    public class StringBoolItem
    {
        public string name { get; set; }
        public bool value { get; set; }
    }
}
