/*
 * Checks the rule-set initializer: the base and full structures built by the UnitTest program, a
 * subclass of BaseRuleSetStructure adding decimal- and date-keyed kinds, the rule-set version
 * comparison, and SecurityProvider's password hashing and RSA helpers. Each structure test calls
 * SetUp on a fresh UnitTest before building and reads the result in a new transaction.
 */
using System;
using Norrizo.Ralvivia.Data;
using Norrizo.Ralvivia.Multithreading;
using Norrizo.Ralvivia.RuleSetInitializer;
using Norrizo.Ralvivia.RuleSetInitializer.Test;
using Norrizo.Tools.Common;
using Xunit;

namespace Ralvivia.Tests
{
	public class RuleSetStructureTests
	{
		[Fact]
		public void BaseStructureIsBuiltCheckedAndCommitted()
		{
			UnitTest program = new UnitTest();
			program.SetUp();
			program.TestBaseRuleSetStructure();
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(program.NodeSet))
			{
				Assert.NotNull(program.NodeSet.FindKind("Access", t));
				Assert.NotNull(program.NodeSet.FindKind("RootPrivate", t));
			}
		}

		[Fact]
		public void FullStructureIsBuiltAtTheCurrentVersion()
		{
			UnitTest program = new UnitTest();
			program.SetUp();
			program.TestRuleSetStructure();
			using (ReadableUsableTransaction t = new ReadableUsableTransaction(program.NodeSet))
			{
				string version;
				// A result of 0 means the built structure matches the current version, which is
				// also returned through version.
				Assert.Equal(0, RuleSetStructure.CompareRuleSetVersion(program.NodeSet, out version, t));
				Assert.Equal(RuleSetStructure.CurrentRuleSetVersion, version);
			}
		}

		// The base structure with a decimal-keyed and a date-keyed kind, filled into the rule set
		// again as the full structure does.
		class KeyedStructure : BaseRuleSetStructure
		{
			/// <summary>
			/// Kinds made by the constructor; NodeOf looks up the rule-set node made for each.
			/// </summary>
			public readonly TreeKind Measure, Moment;
			public KeyedStructure(NodeSet nodeSet, BaseTransaction transaction) : base(nodeSet, transaction)
			{
				// The bounds are taken from the keys: their defaults ("decimal.Min"...) would
				// evaluate past the node set's decimal and date ranges.
				foreach (Field bound in new Field[] { BaseDecimalTreeKind_KeyMinValue, BaseDecimalTreeKind_KeyMaxValue, BaseDateTimeTreeKind_KeyMinValue, BaseDateTimeTreeKind_KeyMaxValue })
					bound.SetDefaultValue(null, transaction);
				Measure = newTreeKind("Measure", RootKind, "Measures", "");
				newDecimalKey(Measure, "Value", "");
				Moment = newTreeKind("Moment", RootKind, "Moments", "");
				newDateTimeKey(Moment, "Date", "");
				fillRuleSetFromStructure();
			}
			public TreeNode NodeOf(Kind kind) { return findNodeCorrespondingToDsetaClass(kind); }
		}

		[Fact]
		public void DecimalAndDateTimeKeyedKindsGetTheirOwnTreeKindNodes()
		{
			UnitTest program = new UnitTest();
			program.SetUp();
			using (Transaction t = program.NodeSet.CreateTransaction(null))
			{
				KeyedStructure structure = new KeyedStructure(program.NodeSet, t);
				TreeNode measure = structure.NodeOf(structure.Measure), moment = structure.NodeOf(structure.Moment);
				Assert.Equal(structure.BaseDecimalTreeKind, measure.GetKind(t));
				// With the default cleared, the minimum bound read on the Measure node is
				// DecimalField.MinValue.
				Assert.Equal(DecimalField.MinValue, measure.GetValue(structure.BaseDecimalTreeKind_KeyMinValue, t));
				Assert.Equal(structure.BaseDateTimeTreeKind, moment.GetKind(t));
				// The date key's node gets second accuracy.
				Assert.Equal(structure.DateTimeTreeKindAccuracy_Second, moment.GetNode(structure.BaseDateTimeTreeKind_Accuracy, t));
				t.CheckConstraints();
				t.Commit();
			}
		}

		[Fact]
		public void CompareRuleSetVersionTellsNewerFromOlder()
		{
			// The sign tells on which side of the current version the given one lies.
			Assert.Equal(1, RuleSetStructure.CompareRuleSetVersion("2012-01-01.0"));
			Assert.Equal(-1, RuleSetStructure.CompareRuleSetVersion("2010-12-31.0"));
		}

		[Fact]
		public void StoredPasswordsAreSaltedAndEncryptedOnesDecryptWithThePrivateKey()
		{
			// A stored password is the salt followed by the hash of the password with that salt,
			// so its length is the sum of both.
			byte[] stored = SecurityProvider.Base64Decode(SecurityProvider.CreateStoredHashedPassword("welcome"));
			byte[] salt = SecurityProvider.RetrieveSalt(stored);
			byte[] hash = SecurityProvider.CreateHashPassword("welcome", salt);
			Assert.Equal(stored.Length, salt.Length + hash.Length);
			Assert.Equal(hash, new ArraySegment<byte>(stored, salt.Length, hash.Length));
			// Hashing is case sensitive, and a fresh salt makes two stored forms of the same
			// password differ.
			Assert.NotEqual(hash, SecurityProvider.CreateHashPassword("Welcome", salt));
			Assert.NotEqual(stored, SecurityProvider.Base64Decode(SecurityProvider.CreateStoredHashedPassword("welcome")));

			SecurityProvider keys = new SecurityProvider();
			string encrypted = SecurityProvider.CreateStoredEncryptedPassword("s3cret", keys.CreatePublicKey());
			// Encrypted with the public key, the password is read back with the public-private
			// key.
			Assert.Equal("s3cret", SecurityProvider.DecryptPassword(encrypted, keys.CreatePublicPrivateKey()));
			byte[] challenge = SecurityProvider.CreateChallenge();
			Assert.Equal(challenge, SecurityProvider.Decrypt(SecurityProvider.EncryptWithRSAPublicKey(challenge, keys.PublicKeyModulus, keys.PublicKeyExponent), keys.RSAProvider));
			// A buffer of 16 zero bytes fails the randomness check with a SecurityException.
			Assert.Throws<System.Security.SecurityException>(() => SecurityProvider.CheckRandonness(new byte[16]));
		}
	}
}
