/*
 * Field-only record of one solar term's name, order, date and references.
 */
using System;
namespace WPF_8words_T2_Distributable.App_Code
{
    class oneSolarTerm
    {
        public string cName;
        public int order;
        public DateTime termDate;
        public string refMonth;
        public string refTime;
    }
}
