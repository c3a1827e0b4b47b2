/*
 * An ArrayList of strings that can sort itself in place and join its items with a separator; the
 * collection constructor sorts at once.
 */
using System;
using System.Collections;

namespace WinAppInfrastructure
{
    // an ArrayList specialized to contain strings

    public class StringsList : System.Collections.ArrayList
    {

        public StringsList() { }

        public StringsList(ICollection objCollection)
            : base(objCollection)
        {
            AlphabetizeStrings();
        }

        // alphabetize the strings in this object

        public void AlphabetizeStrings()
        {
            for (int i = 0; i < Count; i++)
            {
                // Bubble sort using String.CompareTo: Count passes over all adjacent pairs, so the
                // cost grows with the square of Count. A non-string item fails the cast.
                for (int j = 0; j < Count - 1; j++)
                {
                    string strOne = (string)this[j];
                    string strTwo = (string)this[j + 1];
                    if (!(strOne.CompareTo(strTwo) > 0)) continue;

                    this[j] = strTwo;
                    this[j + 1] = strOne;
                }
            }
        }

        // concatenate the elements in this list separated by strSeparator

        public string ConcatStrings(string strSeparator)
        {
            string strConcatenation = "";
            foreach (string strThis in this)
            {
                // While the result so far is empty no separator is added, so with separator ","
                // the items "" and "a" give "a".
                if (strConcatenation != "") strConcatenation += strSeparator;
                strConcatenation += strThis;
            }
            return strConcatenation;
        }
    }
}
