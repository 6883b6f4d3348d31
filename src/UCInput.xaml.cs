/*
 * A WPF user control that collects a birth date, an hour and a sex, then opens a Listing window
 * with them. At construction only the year box is filled. Leaving the year box fills the months,
 * leaving the month box fills the days for that month and year, and leaving the day box fills the
 * hours. Submit joins the box texts into one DateTime and hands it and the sex to Listing. It then
 * closes every window whose title contains "Main".
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace WPF_8words_T2_Distributable
{
    /// <summary>
    /// Interaction logic for UCInput.xaml
    /// </summary>
    public partial class UCInput : UserControl
    {
        /// <summary>
        /// Earliest year offered. The list stops one short of the current year because the loop
        /// uses &lt;.
        /// </summary>
        private const int minYear = 1900;

        public UCInput()
        {            
            InitializeComponent();           
            setYearComboBox();

        }

        private void btnSubmit_Click(object sender, RoutedEventArgs e)
        {            
            DateTime dt;
            
                // The parts are joined as year/month/day hour:00:00 and parsed with the current
                // culture. An empty box or a day past the month's end fails TryParse and falls to
                // the else message.
                if (DateTime.TryParse(cboxYear.Text + "/" + cboxMonth.Text + "/" + cboxDay.Text + " " + cboxTime.Text + ":00:00", out dt))
                {
                    bool isMale;
                    // IsChecked is a nullable bool, so it is compared with true. Neither button
                    // being checked rejects the input.
                    if (rBtnMale.IsChecked == true)
                    {
                        isMale = true;
                    }
                    else if ((rBtnFemale.IsChecked == true))
                    {
                        isMale = false;
                    }
                    else
                    {
                        MessageBox.Show("Invalid Input");
                        return;
                    }

                    // The date and sex go both into the constructor and into static fields on
                    // Listing, so code reading either source sees the same values.
                    Listing listWin = new Listing(dt, isMale);
                    Listing.theDOB = dt;
                    Listing.isMale = isMale;
                    listWin.Show();
                    // This runs after listWin.Show(), so the new window is already open when
                    // windows with "Main" in their title are closed.
                    for (int i = 0; i < App.Current.Windows.Count; i++)
                    {
                        if (App.Current.Windows[i].Title.Contains("Main"))
                        {
                            App.Current.Windows[i].Close();
                        }
                    }
                    return;
                }
            
            else
            {                
                MessageBox.Show("Invalid Input.");
            }


            
        }

        private void setYearComboBox()
        {

            for (int i = minYear; i < DateTime.Now.Year; i++)
            {
                ComboBoxItem cbItem = new ComboBoxItem();
                cbItem.Content = i.ToString();
                cboxYear.Items.Add(cbItem);
            }
        }

        /// <summary>
        /// Clearing first keeps repeated focus loss from adding 1 to 12 again. Months are added as
        /// plain strings, unlike the ComboBoxItem entries in the other boxes.
        /// </summary>
        private void setMonthComboBox()
        {
            clearMonths();
            for (int i = 1; i < 13; i++)
            {
                cboxMonth.Items.Add(i.ToString());
            }

        }

        

        /// <summary>
        /// Gregorian leap rule: 2000 passes by the 400 test, 1900 fails because it divides by 100
        /// but not 400. The month is matched by its text, so an empty month box yields 30 days.
        /// </summary>
        private void setDayComboBox(int year)
        {
            if (year % 4 == 0 && year % 100 != 0 || year % 400 == 0)
            {
                if (cboxMonth.Text == "2")
                {
                    listDayComboBox(29);
                }
                else if (cboxMonth.Text == "1" || cboxMonth.Text == "3" || cboxMonth.Text=="5" || cboxMonth.Text == "7" || cboxMonth.Text=="8" || cboxMonth.Text == "10" || cboxMonth.Text == "12")
                {
                    listDayComboBox(31);
                }
                else
                {
                    listDayComboBox(30);
                }

            }
            else
            {
                if (cboxMonth.Text == "2")
                {
                    listDayComboBox(28);
                }
                else if (cboxMonth.Text == "1" || cboxMonth.Text == "3" || cboxMonth.Text == "5" || cboxMonth.Text == "7" || cboxMonth.Text == "8" || cboxMonth.Text == "10" || cboxMonth.Text == "12")
                {
                    listDayComboBox(31);
                }
                else
                {
                    listDayComboBox(30);
                }
            }
        }

        private void clearDays()
        {
            // Removing from the last index down keeps the remaining indexes valid after each
            // RemoveAt.
            for (int i = cboxDay.Items.Count - 1; i >= 0; i--)
            {
                cboxDay.Items.RemoveAt(i);
            }
        }

        private void clearTimes()
        {
            for (int i = cboxTime.Items.Count - 1; i >= 0; i--)
            {
                cboxTime.Items.RemoveAt(i);
            }
        }

        private void clearMonths()
        {
            for (int i = cboxMonth.Items.Count - 1; i >= 0; i--)
            {
                cboxMonth.Items.RemoveAt(i);
            }
        }

        private void listDayComboBox(int numDay)
        {
            // Clearing before adding means switching from a 31-day month to February leaves 28 or
            // 29 items, not 31.
            clearDays();
            for (int i = 1; i <= numDay; i++)
            {
                ComboBoxItem cbItem = new ComboBoxItem();
                cbItem.Content = i.ToString();
                cboxDay.Items.Add(cbItem);
            }

        }

        private void setTimeComboBox()
        {
            clearTimes();
            for (int i = 0; i < 24; i++)
            {
                ComboBoxItem cbItem = new ComboBoxItem();
                cbItem.Content = i.ToString();
                cboxTime.Items.Add(cbItem);
            }
        }

        /// <summary>
        /// These focus handlers set the order of filling: year, then month, then day, then hour.
        /// </summary>
        private void cboxYear_LostFocus_1(object sender, RoutedEventArgs e)
        {
            setMonthComboBox();
        }

        private void cboxMonth_LostFocus_1(object sender, RoutedEventArgs e)
        {
            int year;
            // The day list needs the year for February, so a non-numeric year text leaves the day
            // box unchanged.
            if (int.TryParse(cboxYear.Text, out year))
            {
                setDayComboBox(year);
            }
        }

        private void cboxDay_LostFocus_1(object sender, RoutedEventArgs e)
        {
            setTimeComboBox();
        }
    }
}
