/*
 * Defines an abstract robot whose subclasses supply load-data parsing, the calculation and its
 * result getters, while this base keeps the info string. The public Calculate passes a load case
 * to the subclass, runs its calculation, then reports success only when neither an error nor a
 * warning is flagged. IsLargeRobot sorts models by their leading number.
 */
using System;

namespace RobotInterface
{
    public abstract class Robot
    {
        /// <summary>
        /// Set only by subclasses; IsLargeRobot calls ToUpperInvariant on it, so it must be
        /// non-null by then.
        /// </summary>
        protected string _rbInfo;
        public string GetRobotInfo()
        {
            return _rbInfo;
        }

        public bool IsLargeRobot()
        {
            var robotInfo = GetRobotInfo().ToUpperInvariant();
            // Removing the brand word leaves the model number at the front for parsing.
            robotInfo = robotInfo.Replace("SELVATEC", string.Empty);
            robotInfo = robotInfo.Trim();
            var intValue = 0;
            var numVal = 0;
            // Grows the leading prefix until it stops parsing, keeping the last number that did.
            // "SELVATEC 6700-235" becomes "6700-235", so 6700 is kept and the model counts as large. No
            // leading digits leaves 0.
            for (var idx = 1; idx <= robotInfo.Length; idx++)
            {
                if (!int.TryParse(robotInfo.Substring(0, idx), out intValue)) break;
                numVal = intValue;
            }
            // For example, a model number of 5400 gives false and 6000 gives true.
            return numVal >= 6000;
        }

        protected abstract void AddLoadData(string rbLoadCase);

        public bool Calculate(string rbLoadCase, int phi, bool bWristDown, bool recalc_switch)
        {
            // Load data goes in first so the protected Calculate runs on this load case.
            AddLoadData(rbLoadCase);
            Calculate(phi, bWristDown, recalc_switch);
            // A warning alone is also reported as failure.
            if (IsError() || IsWarning())
                return false;
            return true;
        }

        protected abstract void Calculate(int phi, bool bWristDown, bool recalc_switch);
        public abstract void CreateDatFile();

        public virtual bool Palletizer()
        {
            return false;
        }

        public abstract double[] GetCOG();

        public abstract double[] GetValuesX();

        public abstract double[] GetValuesY();

        public abstract double[] GetRatings();

        public abstract double GetJ5();

        public abstract double GetJ6();

        public abstract bool IsError();

        public abstract string GetErrorText();

        public abstract bool IsWarning();

        public abstract string GetWarningText();

        public abstract void ShowTrace();
    }
}
