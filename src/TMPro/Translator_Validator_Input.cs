/*
 * Two TextMesh Pro input validators that write the accepted character into the text themselves.
 * One accepts digits only and appends them. The other also accepts digits only and lays them out
 * in a bracketed phone pattern, adding the brackets, space and dash itself. Both return (char)0
 * for a rejected character.
 */
using System;
using UnityEngine;

namespace TMPro
{
    [Serializable]
    public class TMP_DigitValidator : TMP_InputValidator
    {
        // Custom text input validation function
        public override char Validate(ref string text, ref int pos, char ch)
        {
            if (ch >= '0' && ch <= '9')         //char '0' to '9' is between 48~57
            {
                // The digit is appended at the end of text whatever pos was, and pos moves one
                // place to the right.
                text += ch;
                pos += 1;
                return ch;
            }

            // Any other character returns (char)0 and leaves text and pos unchanged.
            return (char)0;
        }
    }
    [Serializable]
    public class TMP_PhoneNumberValidator : TMP_InputValidator
    {
        // Custom text input validation function
        // (0??) ???-????
        public override char Validate(ref string text, ref int pos, char ch)
        {
            Debug.Log("Trying to validate...");

            // Non-digits are rejected before text or pos changes.
            if (ch < '0' || ch > '9')           //char '0' to '9' is between 48~57
                return (char)0;

            // Only the case equal to the current length appends; earlier cases just set pos, so
            // pos ends at that last case's value. Typing 0123456789 into an empty field gives
            // lengths 2, 3, 6, 7, 8, 10, 11, 12, 13 and 14, and the text "(012) 345-6789".
            for (int i = 0, len = text.Length; i < len + 1; i++)
            {
                switch (i)
                {
                    // For empty text, the opening bracket is written together with the digit.
                    case 0:
                        {
                            if (i == len)
                            {
                                text = "(" + ch;
                            }

                            pos = 2;
                            break;
                        }
                    // Typing through this validator never produces lengths 1, 4, 5 or 9. At those
                    // lengths, any missing separators are added before the digit so the pattern
                    // carries on.
                    case 1:
                        {
                            if (i == len)
                            {
                                text += ch;
                            }

                            pos = 2;
                            break;
                        }
                    case 2:
                        {
                            if (i == len)
                            {
                                text += ch;
                            }

                            pos = 3;
                            break;
                        }

                    // The third digit closes the bracket and adds a space, so pos jumps from 3 to
                    // 6.
                    case 3:
                        {
                            if (i == len)
                            {
                                text += ch + ")" + " ";
                            }

                            pos = 6;
                            break;
                        }
                    case 4:
                        {
                            if (i == len)
                            {
                                text += ")" + " " + ch;
                            }

                            pos = 7;
                            break;
                        }
                    case 5:
                        {
                            if (i == len)
                            {
                                text += " " + ch;
                            }

                            pos = 7;
                            break;
                        }
                    case 6:
                        {
                            if (i == len)
                            {
                                text += ch;
                            }

                            pos = 7;
                            break;
                        }
                    case 7:
                        {
                            if (i == len)
                            {
                                text += ch;
                            }

                            pos = 8;
                            break;
                        }
                    // The sixth digit is followed by the dash, so the next digit lands at index
                    // 10.
                    case 8:
                        {
                            if (i == len)
                            {
                                text += ch + "-";
                            }

                            pos = 10;
                            break;
                        }
                    case 9:
                        {
                            if (i == len)
                            {
                                text += "-" + ch;
                            }

                            pos = 11;
                            break;
                        }
                    case 10:
                        {
                            if (i == len)
                            {
                                text +=  ch;
                            }

                            pos = 11;
                            break;
                        }
                    case 11:
                        {
                            if (i == len)
                            {
                                text += ch;
                            }

                            pos = 12;
                            break;
                        }
                    case 12:
                        {
                            if (i == len)
                            {
                                text += ch;
                            }

                            pos = 13;
                            break;
                        }
                    // The tenth digit brings the text to 14 characters. At 14 or more no case
                    // matches, nothing is appended and pos stays 14.
                    case 13:
                        {
                            if (i == len)
                            {
                                text += ch;
                            }

                            pos = 14;
                            break;
                        }
                }
                
            }

            // ch is returned for every digit, even when the text was already full and nothing was
            // added.
            return ch;
        }
    }

}
