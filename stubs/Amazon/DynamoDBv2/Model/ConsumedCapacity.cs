// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the capacity units a call used, worked out from the size of the items read or written.
namespace Amazon.DynamoDBv2.Model
{
  public class ConsumedCapacity
  {
    public string TableName { get; set; }
    public double CapacityUnits { get; set; }
  }
}
