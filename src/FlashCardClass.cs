/*
 * Holds one arithmetic flash card: two random operands and an operator symbol, with the answer
 * worked out on request. Shuffle sets both operands, and Answer combines them using whatever
 * Operation holds at the time of the call. Before the first Shuffle, both operands are zero.
 */
using System;

namespace vbFlashCards
{

    public class FlashCardClass
    {
        int mintFirstNumber;
        int mintSecondNumber;
        string mstrOp;
        Random mrndNumber;
        
        public FlashCardClass()
        {
            mstrOp = "+";
            mrndNumber = new Random();             
        }
        /// <summary>
        /// Both bounds are included, so Min and Max can both come up; Max must not be below Min
        /// or Next throws.
        /// </summary>
        public void Shuffle(int Min = 1, int Max = 12)
        {
            mintFirstNumber = mrndNumber.Next(Min, Max + 1);
            mintSecondNumber = mrndNumber.Next(Min, Max + 1);
        }       
        /// <summary>
        /// The operand is returned boxed as object, so callers turn it into text with ToString or
        /// string concatenation.
        /// </summary>
        public object FirstNumber {
            get { return mintFirstNumber; }
        }        
        public object SecondNumber {
            get { return mintSecondNumber; }
        }        
        public string Operation {
            get { return mstrOp; }
            set { mstrOp = value; }
        }
        public int Answer()
        {
            int returnvalue = 0;
            // Both "x" and "*" mean multiplication. Any other symbol, or a null Operation, matches
            // no case and the answer is 0.
            switch (mstrOp)
            {
                case "+":
                    {
                        // Checked arithmetic throws OverflowException instead of wrapping. With
                        // the default range of 1 to 12 the largest result is 12 * 12 = 144, so
                        // this cannot trigger there.
                        returnvalue = checked(mintFirstNumber + mintSecondNumber);
                        break;
                    }

                case "x":
                case "*":
                    {
                        returnvalue = checked(mintFirstNumber * mintSecondNumber);
                        break;
                    }

                case "-":
                    {
                        // The result can be negative, for example 3 - 9 gives -6.
                        returnvalue = checked(mintFirstNumber - mintSecondNumber);
                        break;
                    }
            }

            return returnvalue;
        }
    }
}
