// Stands in for Stimulsoft Reports (report components). Our own code, not the vendor's library.
using System.Collections.Generic;

namespace Stimulsoft.Report.Components
{
    /// <summary>
    /// A named part of a report page. It keeps what the program sets on it.
    /// </summary>
    public class StiComponent
    {
        public StiComponent()
        {
            Enabled = true;
        }

        public string Name { get; set; }
        public bool Enabled { get; set; }
        public double Width { get; set; }
    }

    public class StiContainer : StiComponent
    {
        private StiComponentsCollection components = new StiComponentsCollection();

        public StiComponentsCollection Components
        {
            get { return components; }
        }
    }

    public class StiPage : StiContainer
    {
        public StiPage()
        {
        }

        public StiPage(string name)
        {
            Name = name;
        }
    }

    public class StiDataBand : StiContainer
    {
        /// <summary>The name of the registered data the band lists.</summary>
        public string DataSourceName { get; set; }
    }

    public class StiText : StiComponent
    {
    }

    /// <summary>
    /// An expression value of a report (a variable's value is one).
    /// </summary>
    public class StiExpression
    {
        public string Value { get; set; }
    }

    public class StiComponentsCollection : IEnumerable<StiComponent>
    {
        private List<StiComponent> list = new List<StiComponent>();

        /// <summary>
        /// The component of that name. A report loaded from an empty template has none, so a name
        /// asked for adds a component of the kind the name gives (report designers name components
        /// after their kind: DataBand1, Text20): "DataBand..." a data band, any other a text.
        /// </summary>
        public StiComponent this[string name]
        {
            get
            {
                StiComponent found = Find(name);
                if (found != null)
                    return found;
                StiComponent created;
                if (name != null && name.StartsWith("DataBand", System.StringComparison.OrdinalIgnoreCase))
                    created = new StiDataBand();
                else
                    created = new StiText();
                created.Name = name;
                list.Add(created);
                return created;
            }
        }

        public int Count
        {
            get { return list.Count; }
        }

        /// <summary>Searches this collection and the containers in it; null when absent.</summary>
        internal StiComponent Find(string name)
        {
            foreach (StiComponent c in list)
            {
                if (string.Equals(c.Name, name, System.StringComparison.OrdinalIgnoreCase))
                    return c;
                StiContainer container = c as StiContainer;
                if (container != null)
                {
                    StiComponent inner = container.Components.Find(name);
                    if (inner != null)
                        return inner;
                }
            }
            return null;
        }

        public IEnumerator<StiComponent> GetEnumerator()
        {
            return list.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return list.GetEnumerator();
        }
    }
}
