/*
 * Two enums whose members carry explicit integer values starting at zero.
 */
namespace ClarityAPI.Space
{
    public enum AdjacencyType
    {
        CenterToCenter = 0,
        Adjacent = 1,
        DoorToDoor = 2
    }

    public enum RequirementType
    {
        MustBe = 0,
        MustNotBe = 1,
        MayBe = 2
    }
}
