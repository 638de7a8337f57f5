// Stands in for Stimulsoft Reports (report dictionary and variables). Our own code, not the vendor's library.
using System.Collections.Generic;
using Stimulsoft.Report.Components;

namespace Stimulsoft.Report.Dictionary
{
    public class StiDictionary
    {
        private StiVariablesCollection variables = new StiVariablesCollection();

        public StiVariablesCollection Variables
        {
            get { return variables; }
        }
    }

    /// <summary>
    /// A report variable: a name and the value the program gives it.
    /// </summary>
    public class StiVariable : StiExpression
    {
        public StiVariable(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public class StiVariablesCollection : IEnumerable<StiVariable>
    {
        private List<StiVariable> list = new List<StiVariable>();

        /// <summary>
        /// The variable of that name. An empty template defines none, so the first use of a name
        /// adds it (with an empty value); the order of first use is the order shown.
        /// </summary>
        public StiVariable this[string name]
        {
            get
            {
                foreach (StiVariable v in list)
                {
                    if (string.Equals(v.Name, name, System.StringComparison.OrdinalIgnoreCase))
                        return v;
                }
                StiVariable created = new StiVariable(name);
                created.Value = "";
                list.Add(created);
                return created;
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        public IEnumerator<StiVariable> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
