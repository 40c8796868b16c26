using System;
using System.Diagnostics;

namespace Ionic
{
    /// <summary>
    /// Base for file-selection criteria, evaluated either against a zip entry or against a file
    /// path on disk.
    /// </summary>
    internal abstract class SelectionCriterion
    {

        internal abstract bool Evaluate(Ionic.Zip.ZipEntry entry);
        internal abstract bool Evaluate(System.String filename);

        internal virtual bool Verbose
        {
            get; set;
        }

        /// <summary>
        /// Calls are dropped at compile time unless SelectorTrace is defined.
        /// </summary>
        [Conditional("SelectorTrace")]
        protected static void CriterionTrace(String format, params object[] args)
        {
        }
    }

    /// <summary>
    /// Matches on size in bytes: the uncompressed size for zip entries and FileInfo.Length for
    /// files.
    /// </summary>
    internal class SizeCriterion : SelectionCriterion
    {
        internal ComparisonOperator Operator;
        internal System.Int64 Size;

        public override String ToString()
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append("size ").Append(EnumUtil.GetDescription(Operator)).Append(" ").Append(Size.ToString());
            return sb.ToString();
        }

        internal override bool Evaluate(System.String filename)
        {
            System.IO.FileInfo fi = new System.IO.FileInfo(filename);
            // FileInfo.Length throws FileNotFoundException for a missing file.
            return _Evaluate(fi.Length);
        }

        /// <summary>
        /// Size is the right-hand operand. For example, GreaterThan with Size 1024 matches 1025
        /// bytes but not 1024.
        /// </summary>
        private bool _Evaluate(Int64 Length)
        {
            bool result = false;
            switch (Operator)
            {
                case ComparisonOperator.GreaterThanOrEqualTo:
                    result = Length >= Size;
                    break;
                case ComparisonOperator.GreaterThan:
                    result = Length > Size;
                    break;
                case ComparisonOperator.LesserThanOrEqualTo:
                    result = Length <= Size;
                    break;
                case ComparisonOperator.LesserThan:
                    result = Length < Size;
                    break;
                case ComparisonOperator.EqualTo:
                    result = Length == Size;
                    break;
                case ComparisonOperator.NotEqualTo:
                    result = Length != Size;
                    break;
                default:
                    // An unrecognised operator throws instead of matching nothing.
                    throw new System.ArgumentException("Operator");
            }
            return result;
        }

        internal override bool Evaluate(Ionic.Zip.ZipEntry entry)
        {
            return _Evaluate(entry.UncompressedSize);
        }
    }
}
