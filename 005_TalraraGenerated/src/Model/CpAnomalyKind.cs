namespace Talrara.Generated.Model
{
    /// <summary>
    /// Defines CpAnomalyKind
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("OpenApiGenerator", "1.0.0.0")]

        
    public enum CpAnomalyKind
    {
                /// <summary>
                /// Enum DuplicateReceipt for value: duplicate-receipt
                /// </summary>
                CpAnomalyKindDuplicateReceipt = 1,
                /// <summary>
                /// Enum PriceAboveReference for value: price-above-reference
                /// </summary>
                CpAnomalyKindPriceAboveReference = 2,
                /// <summary>
                /// Enum MaterialVariance for value: material-variance
                /// </summary>
                CpAnomalyKindMaterialVariance = 3,
                /// <summary>
                /// Enum ApprovalAging for value: approval-aging
                /// </summary>
                CpAnomalyKindApprovalAging = 4,
                /// <summary>
                /// Enum MissingReceipt for value: missing-receipt
                /// </summary>
                CpAnomalyKindMissingReceipt = 5
    }
}
