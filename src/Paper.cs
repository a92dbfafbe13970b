namespace CymeVia.BizDomain.Paper
{
    /// <summary>
    /// Native buffer of one paper.
    /// </summary>
    public struct PaperInfo
    {
    }

    /// <summary>
    /// Native buffer of a paper's points.
    /// </summary>
    public struct PointData
    {
    }
}
