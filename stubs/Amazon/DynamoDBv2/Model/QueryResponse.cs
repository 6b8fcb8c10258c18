// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// the answer to Query, read through its QueryResult.
namespace Amazon.DynamoDBv2.Model
{
  public class QueryResponse
  {
    public QueryResult QueryResult { get; set; }
  }
}
