/*
 * Builds a chart window for one birth date and gender. The constructor creates a the4Stands object
 * from the date and a theFortune10 object from the date and gender, then fills three tabs of the
 * UC1 user control from them. setTabDOB and setTabFortune10 only copy values into labels.
 * setTabScore also combines five element totals into a signed score, stores it back on the
 * the4Stands object and sizes bars from it. The button handlers go back to MainWindow, or open the
 * About, Contact Me and RegistrationInfo windows, focusing one that is already open when its title
 * matches.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Automation;
using WPF_8words_T2_Distributable.App_Code;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for Listing.xaml
    /// </summary>
    public partial class Listing : Window
    {
        map cMap = new map();

        /// <summary>
        /// Static, so they hold the values of the most recently constructed Listing and are shared
        /// by every instance and by any other code reading Listing.theDOB or Listing.isMale.
        /// </summary>
        public static DateTime theDOB;
        public static bool isMale;
        /// <summary>
        /// Computed once in the constructor from the birth date; all three tabs read it, and
        /// setTabScore writes fiveElementAvg back onto it, so it must exist before any setTab
        /// method runs.
        /// </summary>
        the4Stands t4s;
        /// <summary>
        /// Built from birth date and gender; setTabFortune10 reads entries 0 to 7 of its
        /// arrFortune10, so the array needs at least eight elements.
        /// </summary>
        theFortune10 tf10;
        public Listing(DateTime tDob, bool isM)
        {
            InitializeComponent();
            // The second assignment is the one in effect: the user can minimize the window but not
            // resize it.
            this.ResizeMode = System.Windows.ResizeMode.NoResize;
            this.ResizeMode = System.Windows.ResizeMode.CanMinimize;

            Listing.theDOB = tDob;
            Listing.isMale = isM;
            // Both objects are created before any setTab call because those methods dereference
            // t4s and tf10 directly; moving these lines after the calls would throw
            // NullReferenceException.
            t4s = new the4Stands(tDob);
            tf10 = new theFortune10(tDob, isM);
            // The title text depends only on the gender flag and on the date formatted with the
            // current culture's short date pattern.
            if (isM)
            {
                this.Title = "This Listing is for a gentlement, who is born on " + tDob.ToShortDateString();
            }
            else
            {
                this.Title = "This Listing is for a lady, who is born on " + tDob.ToShortDateString();
            }
            // setTabScore needs t4s already built because it computes fiveElementAvg there; the
            // three tab fillers do not depend on each other's output.
            setTabDOB();
            setTabScore();
            setTabFortune10();
        }

        private void btnMain_Click(object sender, RoutedEventArgs e)
        {
            // The new MainWindow is shown before this window closes, so under WPF's default
            // OnLastWindowClose shutdown mode the application still has an open window and keeps
            // running.
            MainWindow aMain = new MainWindow();
            aMain.Show();
            this.Close();
        }

        private void setTabDOB()
        {                        
            // Copies the stem and branch values of each of the year, month, day and time stands
            // into matching labels; nothing is computed here, so any change in meaning belongs in
            // the4Stands.
            this.UC1.yearStem.Content = this.t4s.yearStand.stem;
            this.UC1.yearBranch.Content = this.t4s.yearStand.branch;

            this.UC1.monthStem.Content = this.t4s.monthStand.stem;
            this.UC1.monthBranch.Content = this.t4s.monthStand.branch;

            this.UC1.dayStem.Content = this.t4s.dayStand.stem;
            this.UC1.dayBranch.Content = this.t4s.dayStand.branch;

            this.UC1.timeStem.Content = this.t4s.timeStand.stem;
            this.UC1.timeBranch.Content = this.t4s.timeStand.branch;

            // Each branch supplies three hidden-stem slots, giving twelve labels in the order
            // year, month, day, time.
            this.UC1.yearHiddenStem1.Content = this.t4s.yearStand.branchHiddenStem1;
            this.UC1.yearHiddenStem2.Content = this.t4s.yearStand.branchHiddenStem2;
            this.UC1.yearHiddenStem3.Content = this.t4s.yearStand.branchHiddenStem3;
            this.UC1.monthHiddenStem1.Content = this.t4s.monthStand.branchHiddenStem1;
            this.UC1.monthHiddenStem2.Content = this.t4s.monthStand.branchHiddenStem2;
            this.UC1.monthHiddenStem3.Content = this.t4s.monthStand.branchHiddenStem3;
            this.UC1.dayHiddenStem1.Content = this.t4s.dayStand.branchHiddenStem1;
            this.UC1.dayHiddenStem2.Content = this.t4s.dayStand.branchHiddenStem2;
            this.UC1.dayHiddenStem3.Content = this.t4s.dayStand.branchHiddenStem3;
            this.UC1.timeHiddenStem1.Content = this.t4s.timeStand.branchHiddenStem1;
            this.UC1.timeHiddenStem2.Content = this.t4s.timeStand.branchHiddenStem2;
            this.UC1.timeHiddenStem3.Content = this.t4s.timeStand.branchHiddenStem3;

            // Ten-god labels: one for the stem plus one per hidden stem.
            this.UC1.yearStem10God.Content = this.t4s.yearStand.theStem10God;
            this.UC1.yearHidden10God1.Content =  this.t4s.yearStand.theBranch10God1;
            this.UC1.yearHidden10God2.Content =  this.t4s.yearStand.theBranch10God2;
            this.UC1.yearHidden10God3.Content =  this.t4s.yearStand.theBranch10God3;

            this.UC1.monthStem10God.Content = this.t4s.monthStand.theStem10God;
            this.UC1.monthHidden10God1.Content =  this.t4s.monthStand.theBranch10God1;
            this.UC1.monthHidden10God2.Content =  this.t4s.monthStand.theBranch10God2;
            this.UC1.monthHidden10God3.Content =  this.t4s.monthStand.theBranch10God3;

            // For the day stand only the three hidden-stem labels are filled; this method assigns
            // no stem label for it.
            this.UC1.dayHidden10God1.Content =  this.t4s.dayStand.theBranch10God1;
            this.UC1.dayHidden10God2.Content =  this.t4s.dayStand.theBranch10God2;
            this.UC1.dayHidden10God3.Content =  this.t4s.dayStand.theBranch10God3;

            this.UC1.timeStem10God.Content = this.t4s.timeStand.theStem10God;
            this.UC1.timeHidden10God1.Content =  this.t4s.timeStand.theBranch10God1;
            this.UC1.timeHidden10God2.Content =  this.t4s.timeStand.theBranch10God2;
            this.UC1.timeHidden10God3.Content =  this.t4s.timeStand.theBranch10God3;

            // 12Gong and NaYin values are one per stand, four labels each.
            this.UC1.year12Gong.Content = this.t4s.yearStand.branch12Gong;
            this.UC1.month12Gong.Content = this.t4s.monthStand.branch12Gong;
            this.UC1.day12Gong.Content = this.t4s.dayStand.branch12Gong;
            this.UC1.time12Gong.Content = this.t4s.timeStand.branch12Gong;

            this.UC1.yearNaYin.Content = this.t4s.yearStand.standNaYin;
            this.UC1.monthNaYin.Content = this.t4s.monthStand.standNaYin;
            this.UC1.dayNaYin.Content = this.t4s.dayStand.standNaYin;
            this.UC1.timeNaYin.Content = this.t4s.timeStand.standNaYin;
        }

        private void setTabScore()
        {
            // These Five10GodName strings are also what setFinalFiveElementAvg compares against,
            // so the same labels drive both the display and the choice of score formula.
            this.UC1.gold10God.Content = this.t4s.goldScore.Five10GodName;
            this.UC1.wood10God.Content = this.t4s.woodScore.Five10GodName;
            this.UC1.water10God.Content = this.t4s.waterScore.Five10GodName;
            this.UC1.fire10God.Content = this.t4s.fireScore.Five10GodName;
            this.UC1.earth10God.Content = this.t4s.earthScore.Five10GodName;

            // Each element total is its stem score plus its branch score; for example, a stem
            // total of 20 and a branch total of 15 give gold = 35.
            int gold = this.t4s.goldScore.StemElementTotalScore + this.t4s.goldScore.BranchElementTotalScore;
            int wood = this.t4s.woodScore.StemElementTotalScore + this.t4s.woodScore.BranchElementTotalScore;
            int water = this.t4s.waterScore.StemElementTotalScore + this.t4s.waterScore.BranchElementTotalScore;
            int fire = this.t4s.fireScore.StemElementTotalScore + this.t4s.fireScore.BranchElementTotalScore;
            int earth = this.t4s.earthScore.StemElementTotalScore + this.t4s.earthScore.BranchElementTotalScore;
            // Computed before any bar is sized because the lower bar pair reads
            // this.t4s.fiveElementAvg.
            this.t4s.fiveElementAvg = setFinalFiveElementAvg(gold, wood, water, fire, earth);

            this.UC1.goldScore.Content = gold;
            this.UC1.woodScore.Content = wood;
            this.UC1.waterScore.Content = water;
            this.UC1.fireScore.Content = fire;
            this.UC1.earthScore.Content = earth;

            // Bar width is the total times 0.8285, rounded to a whole pixel: a total of 100 gives
            // 82.85 and a width of 83, and a total of 40 gives 33.14 and a width of 33. A zero
            // total takes the else branch and gives a zero-width bar.
            double factor = 0.8285;
            if (gold != 0)
            {
                this.UC1.goldBar.Width = Math.Round(double.Parse((factor * gold).ToString()), 0);
            }
            else
            {
                this.UC1.goldBar.Width = 0;
            }

            if (wood != 0)
            {
                this.UC1.woodBar.Width = Math.Round(double.Parse((factor * wood).ToString()), 0);
            }
            else
            {
                this.UC1.woodBar.Width = 0;
            }

            if (water != 0)
            {
                this.UC1.waterBar.Width = Math.Round(double.Parse((factor * water).ToString()), 0);
            }
            else
            {
                this.UC1.waterBar.Width = 0;
            }

            if (fire != 0)
            {
                this.UC1.fireBar.Width = Math.Round(double.Parse((factor * fire).ToString()), 0);
            }
            else
            {
                this.UC1.fireBar.Width = 0;
            }

            if (earth != 0)
            {
                this.UC1.earthBar.Width = Math.Round(double.Parse((factor * earth).ToString()), 0);
            }
            else
            {
                this.UC1.earthBar.Width = 0;
            }
            

            // finalScore is read as already computed on t4s and shown with a percent sign
            // appended.
            this.UC1.avgScore.Content = this.t4s.finalScore.ToString() + "%";

            // The signed score drives two bars on a 290-pixel track, scaled by 0.4143: a score of
            // 100 gives 41.43, rounded to 41 pixels.
            double factor2 = 0.4143;
            if (this.t4s.fiveElementAvg > 0)
            {
                this.UC1.PositiveBar.Width = Math.Round(double.Parse((factor2 * this.t4s.fiveElementAvg).ToString()), 0);
                // For a positive score, PositiveBar is scaled and NegativeBar fills the whole
                // 290-pixel track from the left edge.
                this.UC1.NegativeBar.Width = 290;
                this.UC1.NegativeBar.Margin = new Thickness(0);
            }
            else if (this.t4s.fiveElementAvg < 0)
            {
                // avg minus twice avg is the magnitude: for -50, -50 - (-100) = 50.
                int real100 = this.t4s.fiveElementAvg - this.t4s.fiveElementAvg * 2;
                this.UC1.NegativeBar.Width = Math.Round(double.Parse((factor2 * real100).ToString()), 0);
                // The left margin pushes the shorter NegativeBar to the right end of the track: 50
                // scales to 20.715, which rounds to 21, so the margin is 290 - 21 = 269 and the
                // bar spans 269 to 290.
                this.UC1.NegativeBar.Margin = new Thickness(290 - this.UC1.NegativeBar.Width, 0, 0, 0);
                this.UC1.PositiveBar.Width = 290;
            }
            else if (this.t4s.fiveElementAvg == 0)
            {
                // A zero score fills both bars at full width with no offset.
                this.UC1.PositiveBar.Width = 290;
                this.UC1.NegativeBar.Width = 290;
                this.UC1.NegativeBar.Margin = new Thickness(0);
            }            
            
            
        }

        /// <summary>
        /// Returns a signed combination of the five totals rather than an average: the element
        /// labeled 比劫 is added, two other elements are added and two are subtracted. The first
        /// branch needs all five labels to match one exact set, with gold as 比劫. Otherwise the
        /// first of wood, earth, water and fire, in that order, that is labeled 比劫 picks the
        /// formula.
        /// </summary>
        private int setFinalFiveElementAvg(int goldTotal, int woodTotal, int waterTotal, int fireTotal, int earthTotal)
        {
            // Stays -10 when no branch matches, for example when gold is 比劫 but the other four
            // labels differ from the first set, since gold has no fallback branch of its own.
            int avg = -10;
            // Appends the gold total and label, and later the result, onto t4s.msg with marker
            // tags; repeated calls keep growing that string.
            this.t4s.msg += "<--7-->" + goldTotal.ToString() + "<>" + this.t4s.goldScore.Five10GodName;

            //月支五行为我克的五行时的公式  或 者 完全没有比肩时的公式
            if (this.t4s.goldScore.Five10GodName == "比劫" && this.t4s.waterScore.Five10GodName == "食伤"
                && this.t4s.woodScore.Five10GodName == "财" && this.t4s.fireScore.Five10GodName == "官杀"
                && this.t4s.earthScore.Five10GodName == "印枭")
            {
                // Example: gold 30, wood 10, earth 15, water 20 and fire 5 give 30 - 10 + 15 + 20
                // - 5 = 50.
                avg = goldTotal - woodTotal + earthTotal + waterTotal - fireTotal;
            }
            //比劫用他的五行
            else if (this.t4s.woodScore.Five10GodName == "比劫")
            {
                // Same shape as the gold case: with wood 40, earth 10, water 20, fire 15 and gold
                // 5, the result is 40 - 10 + 20 + 15 - 5 = 60.
                avg = woodTotal - earthTotal + waterTotal + fireTotal - goldTotal;
            }
            else if (this.t4s.earthScore.Five10GodName == "比劫")
            {
                avg = earthTotal - waterTotal + fireTotal + goldTotal - woodTotal;
            }
            else if (this.t4s.waterScore.Five10GodName == "比劫")
            {
                avg = waterTotal - fireTotal + goldTotal + woodTotal - earthTotal;
            }
            else if (this.t4s.fireScore.Five10GodName == "比劫")
            {
                avg = fireTotal - goldTotal + woodTotal + earthTotal - waterTotal;
            }
            
            this.t4s.msg += "<--6-->" + avg.ToString();
            return avg;
        }

        /// <summary>
        /// Copies eight fortune entries into fixed labels numbered 1 to 8 from arrFortune10 indexes
        /// 0 to 7; a shorter array throws IndexOutOfRangeException at the first missing index.
        /// </summary>
        private void setTabFortune10()
        {
            this.UC1.for10Stem1.Content = this.tf10.arrFortune10[0].stem;
            this.UC1.for10Stem2.Content = this.tf10.arrFortune10[1].stem;
            this.UC1.for10Stem3.Content = this.tf10.arrFortune10[2].stem;
            this.UC1.for10Stem4.Content = this.tf10.arrFortune10[3].stem;
            this.UC1.for10Stem5.Content = this.tf10.arrFortune10[4].stem;
            this.UC1.for10Stem6.Content = this.tf10.arrFortune10[5].stem;
            this.UC1.for10Stem7.Content = this.tf10.arrFortune10[6].stem;
            this.UC1.for10Stem8.Content = this.tf10.arrFortune10[7].stem;

            this.UC1.for10Branch1.Content = this.tf10.arrFortune10[0].branch;
            this.UC1.for10Branch2.Content = this.tf10.arrFortune10[1].branch;
            this.UC1.for10Branch3.Content = this.tf10.arrFortune10[2].branch;
            this.UC1.for10Branch4.Content = this.tf10.arrFortune10[3].branch;
            this.UC1.for10Branch5.Content = this.tf10.arrFortune10[4].branch;
            this.UC1.for10Branch6.Content = this.tf10.arrFortune10[5].branch;
            this.UC1.for10Branch7.Content = this.tf10.arrFortune10[6].branch;
            this.UC1.for10Branch8.Content = this.tf10.arrFortune10[7].branch;

            // Three hidden-stem labels per entry, grouped by entry rather than by slot.
            this.UC1.for10_1HiddenStem1.Content = this.tf10.arrFortune10[0].branchHiddenStem1;
            this.UC1.for10_1HiddenStem2.Content = this.tf10.arrFortune10[0].branchHiddenStem2;
            this.UC1.for10_1HiddenStem3.Content = this.tf10.arrFortune10[0].branchHiddenStem3;
            this.UC1.for10_2HiddenStem1.Content = this.tf10.arrFortune10[1].branchHiddenStem1;
            this.UC1.for10_2HiddenStem2.Content = this.tf10.arrFortune10[1].branchHiddenStem2;
            this.UC1.for10_2HiddenStem3.Content = this.tf10.arrFortune10[1].branchHiddenStem3;
            this.UC1.for10_3HiddenStem1.Content = this.tf10.arrFortune10[2].branchHiddenStem1;
            this.UC1.for10_3HiddenStem2.Content = this.tf10.arrFortune10[2].branchHiddenStem2;
            this.UC1.for10_3HiddenStem3.Content = this.tf10.arrFortune10[2].branchHiddenStem3;
            this.UC1.for10_4HiddenStem1.Content = this.tf10.arrFortune10[3].branchHiddenStem1;
            this.UC1.for10_4HiddenStem2.Content = this.tf10.arrFortune10[3].branchHiddenStem2;
            this.UC1.for10_4HiddenStem3.Content = this.tf10.arrFortune10[3].branchHiddenStem3;
            this.UC1.for10_5HiddenStem1.Content = this.tf10.arrFortune10[4].branchHiddenStem1;
            this.UC1.for10_5HiddenStem2.Content = this.tf10.arrFortune10[4].branchHiddenStem2;
            this.UC1.for10_5HiddenStem3.Content = this.tf10.arrFortune10[4].branchHiddenStem3;
            this.UC1.for10_6HiddenStem1.Content = this.tf10.arrFortune10[5].branchHiddenStem1;
            this.UC1.for10_6HiddenStem2.Content = this.tf10.arrFortune10[5].branchHiddenStem2;
            this.UC1.for10_6HiddenStem3.Content = this.tf10.arrFortune10[5].branchHiddenStem3;
            this.UC1.for10_7HiddenStem1.Content = this.tf10.arrFortune10[6].branchHiddenStem1;
            this.UC1.for10_7HiddenStem2.Content = this.tf10.arrFortune10[6].branchHiddenStem2;
            this.UC1.for10_7HiddenStem3.Content = this.tf10.arrFortune10[6].branchHiddenStem3;
            this.UC1.for10_8HiddenStem1.Content = this.tf10.arrFortune10[7].branchHiddenStem1;
            this.UC1.for10_8HiddenStem2.Content = this.tf10.arrFortune10[7].branchHiddenStem2;
            this.UC1.for10_8HiddenStem3.Content = this.tf10.arrFortune10[7].branchHiddenStem3;

            // The stem ten-god value is shown whole, but each branch ten-god string is split into
            // its first and second characters across two labels. Those strings must be at least
            // two characters long or Substring throws ArgumentOutOfRangeException, and any
            // characters after the second are not shown.
            this.UC1.for10_1TenGod.Content = this.tf10.arrFortune10[0].theStem10God;
            this.UC1.for10_1TenGod1.Content = this.tf10.arrFortune10[0].theBranch10God1.Substring(0, 1);
            this.UC1.for10_1TenGod12.Content = this.tf10.arrFortune10[0].theBranch10God1.Substring(1, 1);
            this.UC1.for10_1TenGod2.Content = this.tf10.arrFortune10[0].theBranch10God2.Substring(0, 1);
            this.UC1.for10_1TenGod22.Content = this.tf10.arrFortune10[0].theBranch10God2.Substring(1, 1);
            this.UC1.for10_1TenGod3.Content = this.tf10.arrFortune10[0].theBranch10God3.Substring(0, 1);
            this.UC1.for10_1TenGod32.Content = this.tf10.arrFortune10[0].theBranch10God3.Substring(1, 1);
            this.UC1.for10_2TenGod.Content = this.tf10.arrFortune10[1].theStem10God;
            this.UC1.for10_2TenGod1.Content = this.tf10.arrFortune10[1].theBranch10God1.Substring(0, 1);
            this.UC1.for10_2TenGod12.Content = this.tf10.arrFortune10[1].theBranch10God1.Substring(1, 1);
            this.UC1.for10_2TenGod2.Content = this.tf10.arrFortune10[1].theBranch10God2.Substring(0, 1);
            this.UC1.for10_2TenGod22.Content = this.tf10.arrFortune10[1].theBranch10God2.Substring(1, 1);
            this.UC1.for10_2TenGod3.Content = this.tf10.arrFortune10[1].theBranch10God3.Substring(0, 1);
            this.UC1.for10_2TenGod32.Content = this.tf10.arrFortune10[1].theBranch10God3.Substring(1, 1);
            this.UC1.for10_3TenGod.Content = this.tf10.arrFortune10[2].theStem10God;
            this.UC1.for10_3TenGod1.Content = this.tf10.arrFortune10[2].theBranch10God1.Substring(0, 1);
            this.UC1.for10_3TenGod12.Content = this.tf10.arrFortune10[2].theBranch10God1.Substring(1, 1);
            this.UC1.for10_3TenGod2.Content = this.tf10.arrFortune10[2].theBranch10God2.Substring(0, 1);
            this.UC1.for10_3TenGod22.Content = this.tf10.arrFortune10[2].theBranch10God2.Substring(1, 1);
            this.UC1.for10_3TenGod3.Content = this.tf10.arrFortune10[2].theBranch10God3.Substring(0, 1);
            this.UC1.for10_3TenGod32.Content = this.tf10.arrFortune10[2].theBranch10God3.Substring(1, 1);
            this.UC1.for10_4TenGod.Content = this.tf10.arrFortune10[3].theStem10God;
            this.UC1.for10_4TenGod1.Content = this.tf10.arrFortune10[3].theBranch10God1.Substring(0, 1);
            this.UC1.for10_4TenGod12.Content = this.tf10.arrFortune10[3].theBranch10God1.Substring(1, 1);
            this.UC1.for10_4TenGod2.Content = this.tf10.arrFortune10[3].theBranch10God2.Substring(0, 1);
            this.UC1.for10_4TenGod22.Content = this.tf10.arrFortune10[3].theBranch10God2.Substring(1, 1);
            this.UC1.for10_4TenGod3.Content = this.tf10.arrFortune10[3].theBranch10God3.Substring(0, 1);
            this.UC1.for10_4TenGod32.Content = this.tf10.arrFortune10[3].theBranch10God3.Substring(1, 1);
            this.UC1.for10_5TenGod.Content = this.tf10.arrFortune10[4].theStem10God;
            this.UC1.for10_5TenGod1.Content = this.tf10.arrFortune10[4].theBranch10God1.Substring(0, 1);
            this.UC1.for10_5TenGod12.Content = this.tf10.arrFortune10[4].theBranch10God1.Substring(1, 1);
            this.UC1.for10_5TenGod2.Content = this.tf10.arrFortune10[4].theBranch10God2.Substring(0, 1);
            this.UC1.for10_5TenGod22.Content = this.tf10.arrFortune10[4].theBranch10God2.Substring(1, 1);
            this.UC1.for10_5TenGod3.Content = this.tf10.arrFortune10[4].theBranch10God3.Substring(0, 1);
            this.UC1.for10_5TenGod32.Content = this.tf10.arrFortune10[4].theBranch10God3.Substring(1, 1);
            this.UC1.for10_6TenGod.Content = this.tf10.arrFortune10[5].theStem10God;
            this.UC1.for10_6TenGod1.Content = this.tf10.arrFortune10[5].theBranch10God1.Substring(0, 1);
            this.UC1.for10_6TenGod12.Content = this.tf10.arrFortune10[5].theBranch10God1.Substring(1, 1);
            this.UC1.for10_6TenGod2.Content = this.tf10.arrFortune10[5].theBranch10God2.Substring(0, 1);
            this.UC1.for10_6TenGod22.Content = this.tf10.arrFortune10[5].theBranch10God2.Substring(1, 1);
            this.UC1.for10_6TenGod3.Content = this.tf10.arrFortune10[5].theBranch10God3.Substring(0, 1);
            this.UC1.for10_6TenGod32.Content = this.tf10.arrFortune10[5].theBranch10God3.Substring(1, 1);
            this.UC1.for10_7TenGod.Content = this.tf10.arrFortune10[6].theStem10God;
            this.UC1.for10_7TenGod1.Content = this.tf10.arrFortune10[6].theBranch10God1.Substring(0, 1);
            this.UC1.for10_7TenGod12.Content = this.tf10.arrFortune10[6].theBranch10God1.Substring(1, 1);
            this.UC1.for10_7TenGod2.Content = this.tf10.arrFortune10[6].theBranch10God2.Substring(0, 1);
            this.UC1.for10_7TenGod22.Content = this.tf10.arrFortune10[6].theBranch10God2.Substring(1, 1);
            this.UC1.for10_7TenGod3.Content = this.tf10.arrFortune10[6].theBranch10God3.Substring(0, 1);
            this.UC1.for10_7TenGod32.Content = this.tf10.arrFortune10[6].theBranch10God3.Substring(1, 1);
            this.UC1.for10_8TenGod.Content = this.tf10.arrFortune10[7].theStem10God;
            this.UC1.for10_8TenGod1.Content = this.tf10.arrFortune10[7].theBranch10God1.Substring(0, 1);
            this.UC1.for10_8TenGod12.Content = this.tf10.arrFortune10[7].theBranch10God1.Substring(1, 1);
            this.UC1.for10_8TenGod2.Content = this.tf10.arrFortune10[7].theBranch10God2.Substring(0, 1);
            this.UC1.for10_8TenGod22.Content = this.tf10.arrFortune10[7].theBranch10God2.Substring(1, 1);
            this.UC1.for10_8TenGod3.Content = this.tf10.arrFortune10[7].theBranch10God3.Substring(0, 1);
            this.UC1.for10_8TenGod32.Content = this.tf10.arrFortune10[7].theBranch10God3.Substring(1, 1);

            // One 12Gong label and one NaYin label per entry, in entry order.
            this.UC1.for10_12Gong1.Content = this.tf10.arrFortune10[0].branch12Gong;
            this.UC1.for10_12Gong2.Content = this.tf10.arrFortune10[1].branch12Gong;
            this.UC1.for10_12Gong3.Content = this.tf10.arrFortune10[2].branch12Gong;
            this.UC1.for10_12Gong4.Content = this.tf10.arrFortune10[3].branch12Gong;
            this.UC1.for10_12Gong5.Content = this.tf10.arrFortune10[4].branch12Gong;
            this.UC1.for10_12Gong6.Content = this.tf10.arrFortune10[5].branch12Gong;
            this.UC1.for10_12Gong7.Content = this.tf10.arrFortune10[6].branch12Gong;
            this.UC1.for10_12Gong8.Content = this.tf10.arrFortune10[7].branch12Gong;

            this.UC1.for10_NaYin1.Content = this.tf10.arrFortune10[0].standNaYin;
            this.UC1.for10_NaYin2.Content = this.tf10.arrFortune10[1].standNaYin;
            this.UC1.for10_NaYin3.Content = this.tf10.arrFortune10[2].standNaYin;
            this.UC1.for10_NaYin4.Content = this.tf10.arrFortune10[3].standNaYin;
            this.UC1.for10_NaYin5.Content = this.tf10.arrFortune10[4].standNaYin;
            this.UC1.for10_NaYin6.Content = this.tf10.arrFortune10[5].standNaYin;
            this.UC1.for10_NaYin7.Content = this.tf10.arrFortune10[6].standNaYin;
            this.UC1.for10_NaYin8.Content = this.tf10.arrFortune10[7].standNaYin;
}

        /// <summary>
        /// Keeps a single About window. It scans the open windows by title, focusing an existing
        /// About window and returning, and closes any RegistrationInfo window it meets before that.
        /// Only when no About window is found does it create and show a new one.
        /// </summary>
        private void btnAbout_Click(object sender, RoutedEventArgs e)
        {
            int count = 0;
            while (count < System.Windows.Application.Current.Windows.Count)
            {
                // Contains is a case-sensitive ordinal substring test, so any window whose title
                // includes About matches, not only the About window itself.
                if (System.Windows.Application.Current.Windows[count].Title.Contains("About"))
                {
                    System.Windows.Application.Current.Windows[count].Focus();
                    return;
                }
                else if (System.Windows.Application.Current.Windows[count].Title.Contains("RegistrationInfo"))
                {
                    System.Windows.Application.Current.Windows[count].Close();
                }
                count++;
            }
            About aAbout = new About();
            aAbout.Show();
            // Sets the process-wide working directory to Encryption.findDir.defaultDir after the
            // About window is shown, which changes how every later relative file path in the
            // process resolves; this step is skipped when an existing About window is focused
            // instead.
            System.IO.Directory.SetCurrentDirectory(Encryption.findDir.defaultDir);
        }

        /// <summary>
        /// Same single-instance pattern for the Contact Me window, but without closing other
        /// windows.
        /// </summary>
        private void btnContact_Click_1(object sender, RoutedEventArgs e)
        {
            int count = 0;
            while (count < System.Windows.Application.Current.Windows.Count)
            {
                if (System.Windows.Application.Current.Windows[count].Title.Contains("Contact Me"))
                {
                    System.Windows.Application.Current.Windows[count].Focus();
                    return;
                }
                count++;
            }
            ContactMe aContact = new ContactMe();
            aContact.Show();
        }

        /// <summary>
        /// Mirror of btnAbout_Click: focuses an existing RegistrationInfo window, closes About
        /// windows met before it, and otherwise opens a new RegistrationInfo window.
        /// </summary>
        private void btnRegInfo_Click(object sender, RoutedEventArgs e)
        {
            int count = 0;
            while (count < System.Windows.Application.Current.Windows.Count )
            {
                if (System.Windows.Application.Current.Windows[count].Title.Contains("RegistrationInfo"))
                {
                    System.Windows.Application.Current.Windows[count].Focus();
                    return;
                }
                else if(System.Windows.Application.Current.Windows[count].Title.Contains("About"))
                {
                    System.Windows.Application.Current.Windows[count].Close();
                }
                count++;
            }
            RegistrationInfo regInfo = new RegistrationInfo();
            regInfo.Show();
        }
    }
}
