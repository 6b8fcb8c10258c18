// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// what PutItem used.
namespace Amazon.DynamoDBv2.Model
{
  public class PutItemResult
  {
    public ConsumedCapacity ConsumedCapacity { get; set; }
  }
}
