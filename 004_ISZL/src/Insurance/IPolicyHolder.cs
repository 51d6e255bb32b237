/*
 * Read-only view of a person's names, birth date, sex and policy series and number; birth date and
 * sex may be null.
 */
namespace Insurance
{
	public interface IPolicyHolder
	{
		string LastName {get;}
		string FirstName {get;}
		string Patronymic {get;}
		System.DateTime? Birthday {get;}
		string PolicySeries {get;}
		string PolicyNumber {get;}
		int? Sex {get;}
	}
}
