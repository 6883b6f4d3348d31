/*
 * Holds the Base64 text of a string's UTF-8 bytes, which decodes back to the same text.
 */
using System;
using System.Text;
namespace WPF_8words_T2_Distributable.Encryption
{
    public class encoder
    {
        public string Encoded;

        public encoder(string text)
        {
            this.Encoded = Convert.ToBase64String(Encoding.UTF8.GetBytes(text));
        }
    }
}
