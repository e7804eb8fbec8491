/// <summary>
/// Terrain size presets; each value matches the side count in its name: 1, 2, 4.
/// </summary>
public enum TerrainSize
{
    Tiny_50m_1x1 = 1,
    Normal_100m_2x2 = 2,
    Huge_200m_4x4 = 4,
}
