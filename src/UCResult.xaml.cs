/*
 * Implements a user control that collects a visitor's first and last name, email, date of birth
 * and gender, and emails those details as an upgrade request. Clicking the Read-On button
 * validates the fields with two regular expressions and a date parse, then sends an HTML message
 * over SMTP and clears the form if the send succeeds. The isButtonClicked flag, set by the click
 * and reset after clearing, makes the tab's lost-focus handler clear the inputs only after a
 * submission attempt. Three helpers fill the 80-slot yearly array with fresh oneYearly rows as a
 * collection, a flow-document table or an HTML string.
 */
namespace WPF_8words_T2_Distributable {
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Text.RegularExpressions;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Documents;
    using System.IO.Compression;
    using WPF_8words_T2_Distributable.App_Code;
    using System.Net.Mail;

    /// <summary>
    /// Interaction logic for UCResult.xaml
    /// </summary>
    public partial class UCResult : UserControl
    {
        public DateTime passDOB;
        public bool passIsMale;
        private map cMap = new map();
        /// <summary>
        /// Fixed at 80 slots, and every loop below is bounded by this length, so resizing it
        /// changes the row count of each yearly view.
        /// </summary>
        private oneYearly[] allYearly = new oneYearly[80];
        private ObservableCollection<oneYearly>[] data= new ObservableCollection<oneYearly>[80];
        Regex rgnames, rgEmail;
        bool isButtonClicked;

        public UCResult() {
            InitializeComponent();
            // The name pattern needs a capital letter followed by 2 to 20 letters, spaces or
            // underscores; IsMatch is not anchored, so "Ann" passes, "Al" fails, and a match
            // anywhere in the text is enough.
            rgnames = new Regex("[A-Z]{1}[a-zA-Z\x20\x5F]{2,20}");
            // The email pattern accepts a local part, "@", then either a bracketed dotted-number
            // prefix or dotted labels, ending in 2 to 4 letters or 1 to 3 digits.
            rgEmail = new Regex("([a-zA-Z0-9_\\-\\.]+)@((\\[[0-9]{1,3}\\.[0-9]{1,3}\\.[0-9]{1,3}\\.)|(([a-zA-Z0-9\\-]+\\.)+))([a-zA-Z]{2,4}|[0-9]{1,3})");
            isButtonClicked = false;
            setMessage();
        }

        /// <summary>
        /// Builds a new list holding one default oneYearly per slot of allYearly (80 items); the
        /// array itself is not read or changed.
        /// </summary>
        private List<oneYearly> LoadCollectionData()
        {
            List<oneYearly> lyearly = new List<oneYearly>(allYearly.Length);
            for (int i = 0; i < allYearly.Length; i++) lyearly.Add(new oneYearly());
            return lyearly;
        }


        /// <summary>
        /// Each load of the grid starts with empty inputs and no pending submission.
        /// </summary>
        private void Grid_Loaded_1(object sender, RoutedEventArgs e)
        {
            ClearForm();
            isButtonClicked = false;
        }

        /// <summary>
        /// Clears only after a Read-On click, so ordinary focus changes inside the tab keep what
        /// the user typed.
        /// </summary>
        private void tabReadOn_LostFocus_1(object sender, RoutedEventArgs e)
        {
            if(!tabReadOn.IsFocused && isButtonClicked)
            {
                ClearForm();
                isButtonClicked = false;
            }
        }

        private void btnReadOn_Click(object sender, RoutedEventArgs e)
        {
            // The flag is set before validation, so even a rejected submission makes the next
            // focus loss clear the form.
            isButtonClicked = true;
            if (isOkayToSend())
            {
                // The form is cleared only when the mail send reports success, so the user can
                // correct input after a failure.
                if (isMailSentViaAdaptive())
                    ClearForm();
            }
        }

        /// <summary>
        /// Gives each of the 80 slots a fresh oneYearly and a new collection holding one fixed
        /// sample row.
        /// </summary>
        private void setTabYearlyCollections() {
            string[] headers = new string[] { "Year", "Age", "For10", "For1", "NaYin", "ForMatches", "Score" };

            for (int i = 0; i < allYearly.Length; i++) {
                this.allYearly[i] = new oneYearly();
                this.data[i] = new ObservableCollection<oneYearly>(); //... Assign blank list to start.

                ObservableCollection<oneYearly> list = this.data[i];
                list.Add(new oneYearly() { year = 2022, age = 38, for10 = "Okay", for1 = "bad", NaYin = "same", forMatches = "This is very long to write about", score = 70 });
            }
        }
        
        private void setTabYearlyTable() {
            string[] headers = new string[] { "Year", "Age", "For10", "For1", "NaYin", "Fortune Matches", "Score" };
            Table tbl = new Table();

            tbl.CellSpacing = 10;
            tbl.Columns.Add(new TableColumn());
            tbl.RowGroups.Add(new TableRowGroup());

            // Row 0 holds the seven headers and rows 1 to 79 hold data, so slot 0 of allYearly
            // gets no data row here.
            for (int s = 0; s < allYearly.Length; s++) {
                tbl.RowGroups[0].Rows.Add(new TableRow());
                if (s == 0) {
                    TableRow tr = tbl.RowGroups[0].Rows[s];
                    for (int i = 0; i < headers.Length; i++) {
                        tr.Cells.Add(new TableCell(new Paragraph(new Run(headers[i]))));
                    }
                } else {
                    TableRow tr = tbl.RowGroups[0].Rows[s];
                    // Each data row is read from a freshly created oneYearly, so the cells show
                    // that type's default values.
                    this.allYearly[s] = new oneYearly();
                    tr.Cells.Add(new TableCell(new Paragraph(new Run(this.allYearly[s].year.ToString()))));
                    tr.Cells.Add(new TableCell(new Paragraph(new Run(this.allYearly[s].age.ToString()))));
                    tr.Cells.Add(new TableCell(new Paragraph(new Run(this.allYearly[s].for10))));
                    tr.Cells.Add(new TableCell(new Paragraph(new Run(this.allYearly[s].for1))));
                    tr.Cells.Add(new TableCell(new Paragraph(new Run(this.allYearly[s].NaYin))));
                    tr.Cells.Add(new TableCell(new Paragraph(new Run(this.allYearly[s].forMatches))));
                    tr.Cells.Add(new TableCell(new Paragraph(new Run(this.allYearly[s].score.ToString()))));
                }
            }
        }

        private void setTabYearlyHtml() {
            string[] headers = new string[] { "Year", "Age", "For10", "For1", "NaYin", "Fortune Matches", "Score" };
            string Content = "<table>"+"<tr>";

            // Builds the same header-plus-79-rows layout as the table version, but as HTML text;
            // the header row's opening tag is written before the loop.
            for (int s = 0; s < allYearly.Length; s++) {
                this.allYearly[s] = new oneYearly();
                if (s == 0) {
                    for (int i = 0; i < headers.Length; i++) { 
                        Content += "<th>" + headers[i] + "</th>";
                    }
                    Content += "</tr>";
                } else {
                    Content += "<tr>" +
                        "<td>" + this.allYearly[s].year.ToString() + "</td>" +
                        "<td>" + this.allYearly[s].age.ToString() + "</td>" +
                        "<td>" + this.allYearly[s].for10 + "</td>" +
                        "<td>" + this.allYearly[s].for1 + "</td>" +
                        "<td>" + this.allYearly[s].NaYin + "</td>" +
                        "<td>" + this.allYearly[s].forMatches + "</td>" +
                        "<td>" + this.allYearly[s].score.ToString() + "</td></tr>";
                }
            }
            Content += "</table>";

        }

        private void ClearForm()
        {
            tboxFname.Text = "";
            tboxLname.Text = "";
            tboxEmail.Text = "";
            tboxDOB.Text = "";
            rBtnMale.IsChecked = false;
            rBtnFemale.IsChecked = false;
        }

        /// <summary>
        /// Checks every field and gathers all failures into one message, so the user sees every
        /// problem in a single dialog.
        /// </summary>
        private bool isOkayToSend()
        {
            String msg = "";
            if (!rgnames.IsMatch(tboxFname.Text))
            {
                msg += "Invalid Firstname input.\r";
            }
            if (!rgnames.IsMatch(tboxLname.Text))
            {
                msg += "Invalid Lastname input.\r";
            }
            // The address is lowercased before matching, so capital letters in the entered email
            // do not affect the check.
            if (!rgEmail.IsMatch(tboxEmail.Text.ToLower()))
            {
                msg += "Invalid Email input.\r";
            }
            DateTime testDate;
            if (!DateTime.TryParse(tboxDOB.Text, out testDate))
            {
                msg += "Invalid DOB input.\r";
            }
            // IsChecked is a nullable bool, so comparing with true treats both false and null as
            // not selected.
            if (rBtnMale.IsChecked != true && rBtnFemale.IsChecked != true)
            {
                msg += "Please check for Gender Selection.\r";
            }

            if (msg == "")
                return true;
            else
            {
                MessageBox.Show(msg, "Error - Invalid Input(s)");
                return false;
            }
        }

        private void setMessage()
        {
            tBlockMsg.Text =
                "Thanks for trying!  If you would like a complete edition of the software, please provide us JUST a little of information, then we will contact you for the payment.\r"+
                "If you are still not sure, you can take a look at the full version by simply clicking the \"About\" button to learn about this app, Thanks.";
        }

        /// <summary>
        /// Builds an HTML body with "&lt;br/&gt;" breaks, name as "Last,First", and the current
        /// time, then passes it to Encryption.encoder and returns its Encoded value.
        /// </summary>
        private string setMailMsg()
        {
            string mail = "Customer from \"myLittle 8-Words\" has requested for software upgrade<br/><br/>";
            Encryption.encoder mailEncoder;

            mail += "Name: " + tboxLname.Text + "," + tboxFname.Text + "<br/>";
            mail += "Email: " + tboxEmail.Text.ToLower() + "<br/>";
            // If neither button is checked the Sex line is left out; isOkayToSend normally
            // prevents that case.
            if (rBtnMale.IsChecked == true)
                mail += "Sex: Male<br/>";
            else if (rBtnFemale.IsChecked == true)
                mail += "Sex: Female<br/>";
            mail += "DOB: " + tboxDOB.Text + "<br/>";
            mail += "At Time of the request: " + DateTime.Now.ToString() + "<br/>";

            mailEncoder = new Encryption.encoder(mail);

            return mailEncoder.Encoded;
        }

        /// <summary>
        /// Returns true only when Send completes; any exception, including a malformed address
        /// rejected by MailAddress, is shown to the user and yields false.
        /// </summary>
        private bool isMailSentViaAdaptive()
        {
            bool isMailSent = false;

            string from = "requests@mailhost.example";
            string to = tboxEmail.Text;
            try
            {
                MailAddress f1 = new MailAddress(from);
                MailAddress t1 = new MailAddress(to);

                // MailMessage takes sender then recipient, so the entered address is placed as
                // sender and the fixed requests address as recipient.
                MailMessage msg = new MailMessage(t1, f1);
                msg.Subject = "Read-On Submission from myLittle 8-Words";
                msg.Body = setMailMsg();
                msg.IsBodyHtml = true;
                SmtpClient smtpClient = new SmtpClient();
                smtpClient.Host = "smtp.mailhost.example";
                smtpClient.Port = 25;
                smtpClient.EnableSsl = true; 
                smtpClient.DeliveryMethod = SmtpDeliveryMethod.Network; 
                smtpClient.UseDefaultCredentials = false;
                // The SMTP password comes from the smtpPassword app setting rather than being
                // written in code.
                smtpClient.Credentials = new System.Net.NetworkCredential("requests@mailhost.example", System.Configuration.ConfigurationManager.AppSettings["smtpPassword"]); 
                // SmtpClient.Timeout is in milliseconds, so a synchronous Send waits at most 10
                // seconds before throwing.
                smtpClient.Timeout = 10000; 

                smtpClient.Send(msg);
                System.Windows.MessageBox.Show("New on our List: Email has been delivered.<br/>", "Message Sent");

                isMailSent = true;
            }
            catch (Exception ex)
            {
                System.Windows.MessageBox.Show("Error at sendMail(): " + ex.Message + "<br/>");
                isMailSent = false;
            }
            return isMailSent;
        }
    }
}
