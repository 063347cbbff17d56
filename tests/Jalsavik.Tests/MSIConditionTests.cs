using System.Linq;
using Jalsavik.Shape.MSICondition;
using Xunit;

namespace Jalsavik.Tests
{
	public class MSIConditionTests
	{
		[Fact]
		public void ValidCondition_ParsesIntoElements()
		{
			var condition = new Condition("VersionNT >= 501 AND (NOT Installed OR REINSTALL)");

			Assert.False(condition.HasErrors);
			Assert.Equal(-1, condition.ErrorPosStart);
			var important = condition.Elements.Where(e => !(e is ConditionElementSpace)).ToList();
			Assert.Equal(new[] { "VersionNT", ">=", "501", "AND", "(", "NOT", "Installed", "OR", "REINSTALL", ")" }, important.Select(e => e.Text));
			Assert.Equal(new[] { typeof(ConditionElementSymbol), typeof(ConditionElementOperator), typeof(ConditionElementInteger), typeof(ConditionElementOperator),
				typeof(ConditionElementBracket), typeof(ConditionElementOperator), typeof(ConditionElementSymbol), typeof(ConditionElementOperator),
				typeof(ConditionElementSymbol), typeof(ConditionElementBracket) }, important.Select(e => e.GetType()));
			Assert.Equal(Operator.CMP_GreaterOrEqual, ((ConditionElementOperator)important[1]).Operator);
			Assert.Equal(BracketType.Close, ((ConditionElementBracket)important[9]).Type);
			Assert.Same(important[5], important[6].PreviousImportantElement);
		}

		[Theory]
		[InlineData("(A = \"x\"", 0, 1)]      // unclosed bracket: the "(" is marked
		[InlineData("A AND B =", 8, 9)]       // comparison without right operand at the end
		[InlineData("A = ) OR B", 4, 5)]      // unexpected element
		[InlineData("A B", 2, 3)]             // complete expression followed by more
		[InlineData("A = \"x OR B", 4, 11)]   // unclosed literal
		[InlineData("A # B", 2, 3)]           // character that starts no element
		[InlineData("$ = 3", 0, 1)]           // state prefix without a name
		public void InvalidCondition_ReportsErrorSpan(string text, int start, int stop)
		{
			var condition = new Condition(text);

			Assert.True(condition.HasErrors);
			Assert.Equal(start, condition.ErrorPosStart);
			Assert.Equal(stop, condition.ErrorPosStop);
		}

		[Fact]
		public void ForecastNextElement_FollowsOperandsAndOperators()
		{
			var condition = new Condition("&Feature = 3 AND (");
			var e = condition.Elements;

			Assert.Equal(ConditionElementBase.ForecastType.Property, ConditionElementBase.ForecastNextElement(null));
			Assert.Equal(ConditionElementBase.ForecastType.Operator, ConditionElementBase.ForecastNextElement(e[1]));      // space after &Feature
			Assert.Equal(ConditionElementBase.ForecastType.Installstate, ConditionElementBase.ForecastNextElement(e[2]));  // "=" after a feature state
			Assert.Equal(ConditionElementBase.ForecastType.Property, ConditionElementBase.ForecastNextElement(e[6]));      // "AND"
			Assert.Equal(ConditionElementBase.ForecastType.Property, ConditionElementBase.ForecastNextElement(new Condition("A = 1").Elements[2]));
			Assert.Equal(ConditionElementBase.ForecastType.Property, ConditionElementBase.ForecastNextElement(e[8]));      // "("
			Assert.Equal(SymbolType.FeatureActionState, ((ConditionElementSymbol)e[0]).Type);
			Assert.False(new Condition("&Feature = 3").HasErrors);
		}
	}
}
