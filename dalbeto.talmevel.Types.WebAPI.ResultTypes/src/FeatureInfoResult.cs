/*
 * Reports feature sets and individual features in two separate lists, both created empty in the
 * constructor. A FeatureSetItem carries an IsMainFeatureSet flag, and a FeatureItem pairs a double
 * Quantity with an IsUnlimited flag.
 */
using System;
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class FeatureInfoResult : BaseResult
    {
        public List<FeatureSetItem> FeatureSets { get; set; }

        public List<FeatureItem> Features { get; set; }

        public FeatureInfoResult()
        {
            FeatureSets = new List<FeatureSetItem>();
            Features = new List<FeatureItem>();
        }
        /// <summary>
        /// No field links a FeatureItem to a FeatureSetItem, so the two lists are independent of
        /// each other.
        /// </summary>
        public class FeatureSetItem
        {
            public Guid Id { get; set; }

            public string Name { get; set; }

            public string Description { get; set; }

            public bool IsMainFeatureSet { get; set; }
        }

        public class FeatureItem
        {
            public Guid Id { get; set; }

            public string Name { get; set; }

            public string Description { get; set; }

            public bool IsUnlimited { get; set; }

            public double Quantity { get; set; }

        }
    }
}
