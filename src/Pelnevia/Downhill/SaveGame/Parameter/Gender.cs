/*
 * Driver gender for save game parameters; Female is 0, Male is 1.
 */
namespace Pelnevia.Downhill.SaveGame.Parameter
{
public enum Gender
{
    Female,
    Male,
}
}
