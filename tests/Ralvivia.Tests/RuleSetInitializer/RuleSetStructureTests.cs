/*
 * Runs the rule-set structure builders through the UnitTest harness and checks the kinds they
 * create and the stored rule-set version. It also covers the SecurityProvider helpers for salted
 * password hashes, RSA encryption and challenges. In each builder test SetUp must be called before
 * a Test method, because the Test methods fill program.NodeSet, which the assertions then read.
 */
using System;
using Norrizo.Ralvivia.Data;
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
				// The node-set overload reads the stored version into the out parameter and
				// returns 0 when it equals the current version.
				Assert.Equal(0, RuleSetStructure.CompareRuleSetVersion(program.NodeSet, out version, t));
				Assert.Equal(RuleSetStructure.CurrentRuleSetVersion, version);
			}
		}

		[Fact]
		public void CompareRuleSetVersionTellsNewerFromOlder()
		{
			// The string overload compares a single version string against the current one; the
			// two inputs fall on either side of it, so the sign of the result tells which side
			// each lies on.
			Assert.Equal(1, RuleSetStructure.CompareRuleSetVersion("2012-01-01.0"));
			Assert.Equal(-1, RuleSetStructure.CompareRuleSetVersion("2010-12-31.0"));
		}

		[Fact]
		public void StoredPasswordsAreSaltedAndEncryptedOnesDecryptWithThePrivateKey()
		{
			// The stored value decodes to the salt followed by the hash, so rehashing the same
			// text with the recovered salt must reproduce its tail exactly.
			byte[] stored = SecurityProvider.Base64Decode(SecurityProvider.CreateStoredHashedPassword("welcome"));
			byte[] salt = SecurityProvider.RetrieveSalt(stored);
			byte[] hash = SecurityProvider.CreateHashPassword("welcome", salt);
			Assert.Equal(stored.Length, salt.Length + hash.Length);
			Assert.Equal(hash, new ArraySegment<byte>(stored, salt.Length, hash.Length));
			// The hash is case-sensitive, and two stored hashes of the same text differ because
			// each one gets a fresh salt.
			Assert.NotEqual(hash, SecurityProvider.CreateHashPassword("Welcome", salt));
			Assert.NotEqual(stored, SecurityProvider.Base64Decode(SecurityProvider.CreateStoredHashedPassword("welcome")));

			// One key pair serves both checks: the public key encrypts and the public-private key
			// decrypts. The challenge round-trips through the raw modulus and exponent.
			SecurityProvider keys = new SecurityProvider();
			string encrypted = SecurityProvider.CreateStoredEncryptedPassword("s3cret", keys.CreatePublicKey());
			Assert.Equal("s3cret", SecurityProvider.DecryptPassword(encrypted, keys.CreatePublicPrivateKey()));
			byte[] challenge = SecurityProvider.CreateChallenge();
			Assert.Equal(challenge, SecurityProvider.Decrypt(SecurityProvider.EncryptWithRSAPublicKey(challenge, keys.PublicKeyModulus, keys.PublicKeyExponent), keys.RSAProvider));
			Assert.Throws<System.Security.SecurityException>(() => SecurityProvider.CheckRandonness(new byte[16]));
		}
	}
}
