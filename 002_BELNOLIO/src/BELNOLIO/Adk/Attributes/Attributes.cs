/*
 * Declares attributes that attach a table name, a database name or version numbers to model
 * classes. Each constructor only stores its arguments: the first two expose them through settable
 * properties, and the last two keep them in private fields.
 */
using BELNOLIO.Adk;
using System;

namespace BELNOLIO.Adk.Attributes
{
    /// <summary>
    /// Applied to Prm, Supplier, TermsOfPayment and other models in this document, each time with
    /// the underlying table name as a string.
    /// </summary>
    class AdminDBTableNameAttribute : Attribute
    {
        public string TableName { get; set; }
        public AdminDBTableNameAttribute(string v)
        {
            this.TableName = v;
        }
    }

    class AdminDBNameAttribute : Attribute
    {
        public string DbName { get; set; }

        public AdminDBNameAttribute(string v)
        {
            this.DbName = v;
        }
    }
    /// <summary>
    /// The version in which the model/field was documented
    /// </summary>
    public class AdminSinceAttribute : Attribute
    {
        private int v1;
        private int v2;

        public AdminSinceAttribute(int v1, int v2)
        {
            this.v1 = v1;
            this.v2 = v2;
        }
    }
    public class AdminVersionAttribute : Attribute
    {
        private int v;

        public AdminVersionAttribute(int v)
        {
            this.v = v;
        }
    }
}
