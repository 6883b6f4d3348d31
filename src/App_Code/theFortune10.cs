using System;
namespace WPF_8words_T2_Distributable.App_Code
{
    /// <summary>
    /// Eight luck pillars, each one step further along the 60-cycle from the month pillar.
    /// </summary>
    class theFortune10
    {
        public oneStand[] arrFortune10 = new oneStand[8];
        private map cMap = new map();

        public theFortune10(DateTime dob, bool isMale)
        {
            the4Stands t4s = new the4Stands(dob);
            int monthIndex = Array.IndexOf(cMap.arrYearStands, t4s.monthStand.stem + t4s.monthStand.branch);
            // Forward for a yang year stem and a man, or a yin year stem and a woman; else backward.
            int step = (t4s.yearStand.isStemYang == isMale) ? 1 : -1;
            for (int i = 0; i < this.arrFortune10.Length; i++)
            {
                // +60 keeps backward steps non-negative. For example, 丙子 (12) stepping back once
                // gives 11, 乙亥.
                string pair = cMap.arrYearStands[(monthIndex + step * (i + 1) + 60) % 60];
                this.arrFortune10[i] = the4Stands.makeStand(pair.Substring(0, 1), pair.Substring(1, 1), t4s.dayStand.stem);
            }
        }
    }
}
