/*
 * Defines two language choices as enum values: CSharp and VB.
 */
namespace Welririx.Core
{
    public enum Languages
    {
        CSharp,
        VB
    }
}
