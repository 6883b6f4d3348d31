/*
 * Field-only record of one year: year, age, score and three text fields, all public with initial
 * values.
 */
namespace WPF_8words_T2_Distributable.App_Code
{
    class oneYearly
    {
        public int year = 0;
        public int age = 0;
        public string for10 = "abc123";
        public string for1 = "some";
        public string NaYin = "data";
        public string forMatches = "okay to find fortune Matches - write some more, write some more, and write some more";
        public int score = 0;
    }
}
