// Stand-in for the I2 Localization asset: the scripts import its namespace and use none of it.
namespace I2.Loc
{
}
