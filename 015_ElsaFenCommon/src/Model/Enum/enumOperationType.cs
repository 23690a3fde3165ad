/*
 * Operation kinds with explicit values 1 to 5; Others is 3 and Delete is 4.
 */
namespace ElsaFen.Common.Model.Enum
{
	public enum enumOperationType
    {
		Add = 1,
		Edit = 2,
		Others = 3,
		Delete = 4,
		Query = 5
	}
}
