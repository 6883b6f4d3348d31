namespace WPF_8words_T2_Distributable.App_Code
{
    public class map
    {
    }
}
