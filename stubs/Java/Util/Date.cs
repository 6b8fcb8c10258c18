// Stand-in for Xamarin.Android's Java.Util.Date, with the old (year - 1900, month from 0, day, hour,
// minute) constructor that the code calls.
namespace Java.Util
{
  public sealed class Date : Java.Lang.Object
  {
    public Date(int year, int month, int date, int hrs, int min)
      : base(new System.DateTime(1900 + year, 1, 1).AddMonths(month).AddDays(date - 1).AddHours(hrs).AddMinutes(min))
    {
    }
  }
}
