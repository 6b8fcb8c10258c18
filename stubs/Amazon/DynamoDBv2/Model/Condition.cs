// Part of the small working replacement for the old AWS DynamoDB client (see ../AmazonDynamoDBClient.cs):
// a key condition of Query ("EQ", "LT", "LE", "GT", "GE" against the first value of the list).
using System.Collections.Generic;

namespace Amazon.DynamoDBv2.Model
{
  public class Condition
  {
    public string ComparisonOperator { get; set; }
    public List<AttributeValue> AttributeValueList { get; set; } = new List<AttributeValue>();

    public Condition WithComparisonOperator(string comparisonOperator)
    {
      ComparisonOperator = comparisonOperator;
      return this;
    }

    public Condition WithAttributeValueList(params AttributeValue[] values)
    {
      AttributeValueList.AddRange(values);
      return this;
    }
  }
}
