/*
 * Holds one total's settings as plain strings and copies or generates them. Init gives a fresh
 * random id and a default name built from it, and AssignProperties or CopyBySelf copy every field
 * from another instance. GetDigitPartOfName reads the number back out of a name in the "Total_"
 * form.
 */
using Newtonsoft.Json;
using System;
using System.Text.RegularExpressions;
namespace BralaFen.Models.DataModels
{
    public class jAggregate
    {
        public jAggregate() { }


        public string id { get; set; }

        /// <summary>
        /// simply a name - Total_...
        /// </summary>
        public string Name { get; set; }

        public string TotalType { get; set; }
        public string Expression { get; set; }
        public string Evaluator { get; set; }
        public string EvaluateCondition { get; set; } //can be null
        public string PrintOn { get; set; }
        public string SourceName { get; set; }
        public string DataRowId { get; set; }


        #region METHODS
        public void AssignProperties(jAggregate sourceAggregate)
        {
            this.id = sourceAggregate.id;
            this.Name = sourceAggregate.Name;
            this.TotalType = sourceAggregate.TotalType;
            this.Expression = sourceAggregate.Expression;
            this.Evaluator = sourceAggregate.Evaluator;
            this.EvaluateCondition = sourceAggregate.EvaluateCondition;
            this.PrintOn = sourceAggregate.PrintOn;
            this.DataRowId = sourceAggregate.DataRowId;
            this.SourceName = sourceAggregate.SourceName;
        }
        public void Init(string name = "")
        {
            // Reads the first eight bytes of a new Guid as a signed Int64, so the id may be
            // negative; for example "-42" gives the default Name "Total_-42".
            this.id = BitConverter.ToInt64(Guid.NewGuid().ToByteArray(), 0).ToString();
            this.Name = "Total_" + this.id;
            // A non-empty name replaces the generated default, but the id is still the generated
            // one.
            if (!string.IsNullOrEmpty(name))
                this.Name = name;    
            this.TotalType = "";
            this.Expression = "";
            this.Evaluator = "";
            this.EvaluateCondition = "";
            this.PrintOn = "";
            // SourceName is not set here, so it keeps any earlier value.
            this.DataRowId = "";
        }
        public void ResetName(string name)
        {
            this.Name = name;
        }
        /// <summary>
        /// The copy is a new instance that gets every field through AssignProperties, including the
        /// same id.
        /// </summary>
        public jAggregate CopyBySelf()
        {
            jAggregate ret = new jAggregate();
            ret.AssignProperties(this);
            return ret;
        }
        //returns 123 if Name is Total_123
        public string GetDigitPartOfName()
        {
            string ret = "";
            if (!string.IsNullOrEmpty(this.Name))
            {
                // The pattern is unanchored, so the first "Total_" followed by digits anywhere in
                // Name matches. "Total_-42" returns "" because a minus sign follows the
                // underscore.
                Regex rx = new Regex(@"Total_(?<x>\d+)");
                if (rx.IsMatch(this.Name))
                {
                    var m = rx.Match(this.Name);
                    ret = m.Groups["x"].Value;
                }
            }
            return ret;

            
        }
        #endregion
    }
}
