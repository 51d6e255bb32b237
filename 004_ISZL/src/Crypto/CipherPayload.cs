/*
 * Serializable entity carrying a byte array and a flag for whether it is encrypted.
 */
using System;
using Model;

namespace Crypto
{
	[Serializable]
	public class CipherPayload : EntityBase
	{
		public readonly byte[] Ciphertext;
		public readonly bool IsEncrypted;
	}
}
