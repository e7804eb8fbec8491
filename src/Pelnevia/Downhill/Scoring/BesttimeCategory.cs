/*
 * Which best-time record a time ranks in, from None to AllTime.
 */
namespace Pelnevia.Downhill.Scoring
{
public enum BesttimeCategory
{
    None = 0,
    Personal = 1,
    Daily = 2,
    AllTime = 3
}
}
