/*
 * Scrambles a string by XOR-ing the low byte of each character with a fixed key; a null string
 * throws NullReferenceException.
 */
using System.Text;

namespace ZalmeDor.Security
{
    public class Encrypt
    {
     
        public static string EncryptString( string str )
        {
            char[] arrStr = str.ToCharArray();
            byte iEncryptKey = 0x88;

            char[] arrTrans = new char[arrStr.Length];
            int itr = 0;
            foreach( char ch in arrStr )
            {
                // The cast to byte drops the high byte, so only characters below 256 survive. For
                // those, applying the method twice gives the original back. Example: 'A' (0x41)
                // becomes 0xC9.
                arrTrans[itr] = (char)( (byte)ch ^ iEncryptKey );
                itr ++;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append( arrTrans );
            return sb.ToString();
        }
    }
}
