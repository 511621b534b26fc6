/*
 * Each validator class is checked on one value it accepts and one it refuses, with the exact
 * exception text asserted on refusal. A setting validator is also checked: whether it accepts a
 * value depends on what another setting holds at that moment. Both tests belong to the "Core"
 * collection, so xUnit runs them one after another with the other classes of that collection.
 */
using System.Collections;
using System.Collections.Specialized;
using Xunit;

namespace RaltaLia.Tests.Core
{
	[Collection("Core")]
	public class ValidatorTests
	{
		[Fact]
		public void ValidatorsAcceptGoodValuesAndRefuseBadOnesWithTheirText()
		{
			Assert.True(new LVDomainValidater(0, 10).Validate(10));
			Assert.Equal("The value must be between 0 and 10.", Assert.Throws<LVValidaterException>(() => new LVDomainValidater(0, 10).Validate(-1)).Message);
			Assert.True(new LVFileValidater().Validate(typeof(ValidatorTests).Assembly.Location));
			Assert.Equal("File not found: /no/such", Assert.Throws<LVValidaterException>(() => new LVFileValidater().Validate("/no/such")).Message);
			// With true, the text "10 1" passes. The default constructor refuses the same text, so
			// the flag alone decides the outcome for it.
			Assert.True(new BinaryNumberValidator(true).Validate("10 1"));
			Assert.Equal("Only 0 and 1 are allowed.", Assert.Throws<LVValidaterException>(() => new BinaryNumberValidator().Validate("10 1")).Message);
			// The argument is null in both calls, so the result depends only on the constructor
			// number: 8 passes, and 6 is refused by returning false rather than by throwing.
			Assert.True(new LVPowerValidater(8).Validate(null));
			Assert.False(new LVPowerValidater(6).Validate(null));
		}

		[Fact]
		public void DependentValueIsAllowedOnlyWhileTheOtherSettingHoldsAnAllowedValue()
		{
			var s = new DemoSettings();
			// The entry maps the Mode setting's id to the values Mode may hold while On is being
			// validated.
			var allowed = new ListDictionary { { (int)DemoId.Mode, new ArrayList { OnOffEnum.On } } };
			var v = new LVSettingValidater(OnOffEnum.On, s.All, allowed);
			// Off is not in question, so it passes whatever Mode holds.
			Assert.True(v.Validate(OnOffEnum.Off));
			var ex = Assert.Throws<LVValidaterException>(() => v.Validate(OnOffEnum.On));
			Assert.Equal("The value On is not allowed while !_Mode is Off.", ex.Message);
			// Once Mode holds On, which the list allows, the same On passes, so the validator sees
			// changes made to s after the validator was built.
			s[(int)DemoId.Mode].Value = OnOffEnum.On;
			Assert.True(v.Validate(OnOffEnum.On));
		}
	}
}
