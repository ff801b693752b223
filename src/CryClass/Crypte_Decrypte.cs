/*
 * Turns text into coded forms and back. Crypte reads Str_cry and appends its result to Str_dec,
 * while Decrypte reads Str_dec and appends to Str_cry, so a caller sets the input, the model name
 * and the model list before calling a method, then reads the other property. Model 1 and Model 2
 * are fixed character tables, Military Code spells letters as alphabet code words, and any other
 * name is looked up in the Models_db list, whose Car_Ori and Car_Modi strings act as the table.
 * Crypte can also write binary, hexadecimal and octal digit strings into B1, H1 and O1, and
 * decimal ASCII codes into Str_dec. Empty or null input shows an Android toast and changes no
 * output.
 */
using System;
using System.Collections.Generic;
using System.Text;
using XTxT.MySQLite;
namespace XTxT.CryClass
{
    public class Crypte
    {
        private string str_cry;
        private string nom_mod;
        private string str_dec;
        /// <summary>
        /// Models searched by Crypter when the name is neither a built-in table nor Military Code;
        /// the four-argument constructor replaces this list with the caller's.
        /// </summary>
        public List<Models_db> L_M = new List<Models_db>();
        /// <summary>
        /// Outputs of ConvertBinary, exposed through B1, H1 and O1.
        /// </summary>
        private string B, H, O;
        /// <summary>
        /// Index of the matched model in L_M; as a field it keeps its value between calls, 0 on a
        /// new object.
        /// </summary>
        int Pos;
        public string Str_cry
        {
            get { return str_cry; }
            set { str_cry = value; }
        }
        public string Nom_mode
        {
            get { return nom_mod; }
            set { nom_mod = value; }
        }
        public string Str_dec
        {
            get { return str_dec; }
            set { str_dec = value; }
        }
        public string B1
        {
            get { return B; }
            set { B = value; }
        }
        public string H1
        {
            get { return H; }
            set { H = value; }
        }
        public string O1
        {
            get { return O; }
            set { O = value; }
        }
        public Crypte()
        {

        }
        /// <summary>
        /// sd becomes the starting Str_dec, and Crypter appends to it rather than replacing it.
        /// </summary>
        public Crypte(string sc , string sd , string nm, List<Models_db> _Dbs)
        {
            str_cry = sc;
            str_dec = sd;
            nom_mod = nm;
            L_M = _Dbs;
        }
        public Crypte(String sc, String sd)
        {
            str_cry = sc;
            str_dec = sd;
        }
        /// <summary>
        /// Used for ConvertBinary: T_O is the text to convert, and the other three seed outputs
        /// that ConvertBinary overwrites when the text is non-empty.
        /// </summary>
        public Crypte(string T_O, string B, string H, string O)
        {
            str_cry = T_O;
            this.B = B;
            this.H = H;
            this.O = O;
        }
        public void Crypter()
        {
            if(str_cry != "" && str_cry != null)
            {
                int i,j;
                if(nom_mod == "Model 1" || nom_mod == "Model 2")
                {
                    // The character at index j of model1 becomes the character at the same index
                    // of model2, so with Model 1 "abc" becomes "€$=". Matching is case-sensitive,
                    // and uppercase letters are in neither table, so they pass through.
                    string model1 = "abcdefghijklmnopqrstuvwxyz 1234567890éèêî,.@/%!?()&+*=$€";
                    string model2 = "€$=*+&)(!?%/@.,îêèé09yxzvw87654321 utsrqponmlkijhgfedcba";
                    if (nom_mod == "Model 2")
                    {
                        // Model 2 example: space (index 0) becomes '&', 'a' becomes 'z' and '0'
                        // becomes an apostrophe, so "a 0" turns into "z&'".
                        model1 = " abcdefghijklmnopqrstuvwxyz0123456789.,-'&";
                        model2 = "&zyxwvutsrqponmlkjihgfedcba'-,.9876543210 ";
                    }
                    // Each input character adds exactly one output character, either the table
                    // entry or itself, so when Str_dec starts empty or null the condition is false
                    // after one pass.
                    do
                    {
                        for (i = 0; i < str_cry.Length; i++)
                        {
                            for (j = 0; j < model1.Length; j++)
                            {
                                if (str_cry[i] == model1[j])
                                {
                                    str_dec += model2[j];
                                    break;
                                }
                                // Reached only when no earlier index matched; a match on the last
                                // index breaks before this test, so nothing is added twice.
                                if (j == model1.Length - 1) str_dec += str_cry[i];
                            }
                        }
                    } while (str_dec.Length > str_cry.Length);
                }
                else if(nom_mod == "Military Code")
                {
                    // Lower-casing first and inserting upper-case words keeps the later Replace
                    // calls, which look for lower-case letters, from rewriting words already
                    // inserted. For example, "Ab c" becomes "ALFABRAVO&CHARLIE", and digits and
                    // other characters stay as they are.
                    str_dec += str_cry.ToLower().Replace(" ", "&").Replace("a", "ALFA").Replace("b", "BRAVO").Replace("c", "CHARLIE").Replace("d", "DELTA")
                    .Replace("e", "ECHO").Replace("f", "FOXTROT").Replace("g", "GOLF").Replace("h", "HOTEL").Replace("i", "INDIA").Replace("j", "JULIETT")
                    .Replace("k", "KILO").Replace("l", "LIMA").Replace("m", "MIKE").Replace("n", "NOVEMBER").Replace("o", "OSCAR").Replace("p", "PAPA")
                    .Replace("q", "QUEBEC").Replace("r", "ROMEO").Replace("s", "SIERRA").Replace("t", "TANGO").Replace("u", "UNIFORM").Replace("v", "VICTOR")
                    .Replace("w", "WHISKEY").Replace("x", "X-RAY").Replace("y", "YANKEE").Replace("z", "ZULU");
                }
                else
                {
                    // Takes the first model whose Name_Model equals the chosen name; with no match
                    // Pos is left unchanged, and an empty L_M makes the indexing below throw.
                    for (i = 0; i < L_M.Count; i++)
                    {
                        if (nom_mod == L_M[i].Name_Model)
                        {
                            Pos = i;
                            break;
                        }
                    }
                    // The leading space puts space at index 0 of both strings, so spaces in the
                    // text match first and stay spaces; the two strings are paired by index like
                    // the built-in tables.
                    string caractere_origine = " " + L_M[Pos].Car_Ori;
                    string caractere_modifier = " " + L_M[Pos].Car_Modi;
                    do
                    {
                        for (i = 0; i < str_cry.Length; i++)
                        {
                            for (j = 0; j < caractere_origine.Length; j++)
                            {
                                if (str_cry[i] == caractere_origine[j])
                                {
                                    str_dec += caractere_modifier[j];
                                    break;
                                }
                                if (j == caractere_origine.Length - 1) str_dec += str_cry[i];
                            }
                        }
                    } while (str_dec.Length > str_cry.Length);

                }
            }
            else
            {
                Android.Widget.Toast.MakeText(Android.App.Application.Context, String_res.Resource1.Msg_cpV, Android.Widget.ToastLength.Short).Show();
            }
                
            
        }
        /// <summary>
        /// Writes each character's code in base 2, 16 and 8 with no padding or separator, and hex
        /// digits come out lower-case. 'A' (65) gives "1000001", "41" and "101", so "AB" gives
        /// binary "10000011000010".
        /// </summary>
        public void ConvertBinary()
        {
            if (str_cry != "" && str_cry != null)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                foreach (char character in str_cry.ToCharArray())
                {
                    // Convertit le personnage en binaire.
                    sb.Append(Convert.ToString(character, 2));

                }
                B = sb.ToString();
                System.Text.StringBuilder sb2 = new System.Text.StringBuilder();
                foreach (char character in str_cry.ToCharArray())
                {
                    // Convertit le personnage en Hexadecimal.
                    sb2.Append(Convert.ToString(character, 16));

                }
                H = sb2.ToString();
                System.Text.StringBuilder sb3 = new System.Text.StringBuilder();
                foreach (char character in str_cry.ToCharArray())
                {
                    // Convertit le personnage en octal.
                    sb3.Append(Convert.ToString(character, 8));

                }
                O = sb3.ToString();
            }
            else
            {
                Android.Widget.Toast.MakeText(Android.App.Application.Context, String_res.Resource1.Msg_cpV, Android.Widget.ToastLength.Short).Show();
            }
            
        }
        /// <summary>
        /// Appends each byte's decimal value with no separator, so "Hi" (72, 105) adds "72105".
        /// Encoding.ASCII first turns characters outside ASCII into '?' (63).
        /// </summary>
        public void ConvertASCII()
        {
            if (str_cry != "" && str_cry != null)
            {
                foreach (byte element in System.Text.Encoding.ASCII.GetBytes(str_cry))
                {
                    str_dec += element.ToString();
                }
            }
            else
            {
                Android.Widget.Toast.MakeText(Android.App.Application.Context, String_res.Resource1.Msg_cpV, Android.Widget.ToastLength.Short).Show();
            }
            
        }
    }
    public class Decrypte
    {
        private string str_cry;
        private string nom_mod;
        private string str_dec;
        int Pos;
        public List<Models_db> L_M = new List<Models_db>();
        public string Str_cry
        {
            get { return str_cry; }
            set { str_cry = value; }
        }
        public string Nom_mode
        {
            get { return nom_mod; }
            set { nom_mod = value; }
        }
        public string Str_dec
        {
            get { return str_dec; }
            set { str_dec = value; }
        }

        public Decrypte()
        {

        }
        public Decrypte(string sc, string sd, string nm, List<Models_db> _Dbs)
        {
            str_cry = sc;
            str_dec = sd;
            nom_mod = nm;
            L_M = _Dbs;
        }

        /// <summary>
        /// Looks each character up in the substituted table and takes the character at the same
        /// index in the plain table, so for Model 2 "z&amp;'" gives back "a 0". As in Crypter, the
        /// loop body runs once when Str_cry starts empty or null.
        /// </summary>
        public  void Decrypter()
        {
            if(str_dec != "" && str_dec != null)
            {
                if (nom_mod == "Model 2")
                {
                    string model1 = " abcdefghijklmnopqrstuvwxyz0123456789.,-'&";
                    string model2 = "&zyxwvutsrqponmlkjihgfedcba'-,.9876543210 ";
                    do
                    {
                        for (int i = 0; i < str_dec.Length; i++)
                        {
                            for (int j = 0; j < model2.Length; j++)
                            {
                                if (str_dec[i] == model2[j])
                                {
                                    str_cry += model1[j];
                                    break;
                                }
                                if (j == model2.Length - 1) str_cry += str_dec[i];
                            }
                        }
                    } while (str_cry.Length > str_dec.Length);
                }
                else if (nom_mod == "Model 1")
                {
                    string model1 = "abcdefghijklmnopqrstuvwxyz 1234567890éèêî,.@/%!?()&+*=$€";
                    string model2 = "€$=*+&)(!?%/@.,îêèé09yxzvw87654321 utsrqponmlkijhgfedcba";
                    do
                    {
                        for (int i = 0; i < str_dec.Length; i++)
                        {
                            for (int j = 0; j < model2.Length; j++)
                            {
                                if (str_dec[i] == model2[j])
                                {
                                    str_cry += model1[j];
                                    break;
                                }
                                if (j == model2.Length - 1) str_cry += str_dec[i];
                            }
                        }
                    } while (str_cry.Length > str_dec.Length);

                }
                else if (nom_mod == "Military Code")
                {
                    // Upper-casing lets code words match in any case. Spaces are dropped before
                    // '&' becomes a space, so only '&' yields spaces, and inserted lower-case
                    // letters are not hit by later upper-case searches. "alfabravo&charlie" gives
                    // "ab c", and leftover text stays upper-case.
                    str_cry += str_dec.ToUpper().Replace(" ", "").Replace("&", " ").Replace("ALFA", "a").Replace("BRAVO", "b").Replace("CHARLIE", "c").Replace("DELTA", "d")
                    .Replace("ECHO", "e").Replace("FOXTROT", "f").Replace("GOLF", "g").Replace("HOTEL", "h").Replace("INDIA", "i").Replace("JULIETT", "j")
                    .Replace("KILO", "k").Replace("LIMA", "l").Replace("MIKE", "m").Replace("NOVEMBER", "n").Replace("OSCAR", "o").Replace("PAPA", "p")
                    .Replace("QUEBEC", "q").Replace("ROMEO", "r").Replace("SIERRA", "s").Replace("TANGO", "t").Replace("UNIFORM", "u").Replace("VICTOR", "v")
                    .Replace("WHISKEY", "w").Replace("X-RAY", "x").Replace("YANKEE", "y").Replace("ZULU", "z");
                }
                else
                {
                    // Same first-match lookup as in Crypter, with the same result when nothing
                    // matches.
                    for (int i = 0; i < L_M.Count; i++)
                    {
                        if (nom_mod == L_M[i].Name_Model)
                        {
                            Pos = i;
                            break;
                        }
                    }
                    string caractere_origine = " " + L_M[Pos].Car_Ori;
                    string caractere_modifier = " " + L_M[Pos].Car_Modi;
                    do
                    {
                        for (int i = 0; i < str_dec.Length; i++)
                        {
                            // Searches the substituted set and maps back through the original set
                            // at the same index, reversing Crypter's mapping.
                            for (int j = 0; j < caractere_modifier.Length; j++)
                            {
                                if (str_dec[i] == caractere_modifier[j])
                                {
                                    str_cry += caractere_origine[j];
                                    break;
                                }
                                if (j == caractere_modifier.Length - 1) str_cry += str_dec[i];
                            }
                        }
                    } while (str_cry.Length > str_dec.Length);
                }
            }
            else
            {
                Android.Widget.Toast.MakeText(Android.App.Application.Context, String_res.Resource1.Msg_cpV, Android.Widget.ToastLength.Short).Show();
            }
            
        }
    }
}
