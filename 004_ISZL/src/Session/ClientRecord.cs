/*
 * Entity grouping string-keyed cipher payloads with two text values and flagged and locked states.
 */
using System.Collections.Generic;
using Crypto;
using Model;

namespace Session
{
	public class ClientRecord : EntityBase
	{
		public bool IsFlagged;

		public Dictionary<string, CipherPayload> Entries;

		public string PrimaryText;

		public string SecondaryText;

		public bool IsLocked;
	}
}
