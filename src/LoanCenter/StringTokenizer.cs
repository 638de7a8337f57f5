/*
 * Splits a string on any character of a separator set and hands out the pieces one at a time
 * through hasNext and next. A leading empty piece and a final empty piece are skipped, but empty
 * pieces in between come back as empty strings.
 */
using System;

namespace LoanCenter
{
    public class StringTokenizer
    {
        private Boolean hasNextToken;
        private string[] result;
        private int index;

        public StringTokenizer(string inStr, String seperator)
        {
            
            if (inStr == null)
            {
                hasNextToken = false;
            }
            else if (inStr.Equals(""))
            {
                hasNextToken = false;
            }
            else
            {
             
                // Each character of seperator counts as a separator, so ",;" splits on both commas
                // and semicolons.
                result = inStr.Split(seperator.ToCharArray());

                if (result.Length != 0)
                {
                    hasNextToken = true;
                    index = 0;

                    // A leading separator leaves an empty first piece, which is skipped: ",a"
                    // gives ["","a"] and starts at "a", while "," gives ["",""] and yields
                    // nothing.
                    if (result[index].Equals(""))
                    {
                        index = 1;
                        if (result.Length == index)
                        {
                            hasNextToken = false;
                        }

                        if (result.Length == 2)
                        {
                            if (result[1].Equals(""))
                            {
                                hasNextToken = false;
                            }
                        }
                    }
                }
                else
                {
                    hasNextToken = false;
                }
            }
        }

        public Boolean hasNext()
        {
            return hasNextToken;
        }
        public String next()
        {
            if (hasNext())
            {
                index++;
                if (result.Length == index)
                {
                    hasNextToken = false;
                }

                // Looks one ahead: if the only piece left is empty, iteration stops, so "a,"
                // yields just "a".
                if (result.Length == index + 1)
                {
                    if (result[index].Equals(""))
                    {
                        hasNextToken = false;
                    }
                }
                return (result[index - 1]);
            }
            else
            {
                throw new Exception("string hasn't next token.");
            }
        }

        /// <summary>
        /// Counts the raw split pieces, including skipped empty ones; returns 0 for null or empty
        /// input.
        /// </summary>
        public int getCount()
        {
            if(result==null) return 0;
            return result.Length ;
          
        }
    }
}
