/// <summary>
/// Click on one tile of the summon pool preview.
/// </summary>
public delegate void SummonPreviewItemDelegate(SummonPreviewItem item);
