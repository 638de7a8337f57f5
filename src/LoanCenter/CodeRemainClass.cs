/*
 * Plain container of five public 64-bit integer fields, with no logic.
 */
using System;

namespace LoanCenter
{
    public class CodeRemainClass
    {
        public Int64 code;
        public Int64 remain;
        public Int64 ghest;
        public Int64 all;
        public Int64 vamNo;
    }
}
