// Stand-in for the string store of the tool that hid Form1's strings (Form1.Str calls it).
// It decodes nothing and holds no texts: every id answers with an empty string.
namespace vJiGl01UUJfXfNWas3
{
    public static class DyyVDbaRvM1YfIq9il
    {
        public static string KX0HrYNeb(int id)
        {
            return "";
        }
    }
}
