/*
 * A plain data holder with six public fields, no methods and no validation; every field defaults
 * to zero.
 */
using System;

namespace LoanCenter
{
    public class IncreaseMemberCapitalClass
    {
        public Int64 PersonCode;
        public Int64 AccountId;
        public int HeirRow;
        public Int64 Amount;
        public int SalaryCode;
        public Int64 pareSahm;
    }
}
