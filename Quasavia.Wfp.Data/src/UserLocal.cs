/*
 * Holds a local account's name, password string, enable switch and comment, defaulting to disabled
 * and empty, and derives a Base64 password hash from name and password.
 */
using System;
using System.Text;
using System.Security.Cryptography;

namespace Quasavia.Wfp.Data
{    
    public class UserLocal
    {
        public bool enable
        {
            get;
            set;
        }
        
        public string name
        {
            get;
            set;
        }
        
        public string password
        {
            get;
            set;
        }

        public string comment
        {
            get;
            set;
        }

        public UserLocal()
        {
            enable      = false;
            name        = "";
            password    = "";
            comment     = "";
        }   
        
        static public string EncodePassword(string name, string password)
        {
            // The salt is name:password padded with '=' to at least 8 characters, since
            // Rfc2898DeriveBytes rejects salts shorter than 8 bytes; e.g. name "a" and password
            // "b" give "a:b", padded to "a:b=====".
            var word = name + ":" + password;
            if (word.Length < 8)
            {
                var left = 8 - word.Length;
                for(int i = 0; i < left; i++) word += "=";
            }    
            
            var salt = Encoding.ASCII.GetBytes(word);
            using (var pbkdf = new Rfc2898DeriveBytes(password, salt, 1000))
            {
                // PBKDF2 with 1000 iterations yields 64 bytes, which Base64 encodes to 88
                // characters.
                var hash = pbkdf.GetBytes(64);
                return Convert.ToBase64String(hash);
            }
        }        
    }
}
