// Stand-in for the vendor framework Welririx.Core (not available): results and the codes the
// module names.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Welririx.Core
{
	/// <summary>How bad an entry of a result is; Success, Information and Warning do not fail it.</summary>
	public enum ResultSeverity
	{
		Success,
		Information,
		Warning,
		ValidationError,
		Error,
		Severe,
		SevereError,
		Critical
	}

	/// <summary>One entry of a result.</summary>
	public class ResultEntry
	{
		public long Code { get; internal set; }
		public ResultSeverity Severity { get; internal set; }
		public string Message { get; internal set; }
		public Exception Exception { get; internal set; }

		public override string ToString()
		{
			return Code + " " + Severity + ": " + (Exception != null ? Exception.Message : Message);
		}
	}

	/// <summary>The outcome of an operation: a list of entries.</summary>
	public class Result
	{
		private readonly List<ResultEntry> m_entries = new List<ResultEntry>();

		private Result() { }

		public Result(long code, ResultSeverity severity, string message)
		{
			m_entries.Add(new ResultEntry { Code = code, Severity = severity, Message = message });
		}

		public Result(ResultSeverity severity, long code, string message) : this(code, severity, message) { }

		public Result(long code, ResultSeverity severity, Exception exception)
		{
			m_entries.Add(new ResultEntry { Code = code, Severity = severity, Message = exception.Message, Exception = exception });
		}

		/// <summary>A fresh success result with one entry of code 0.</summary>
		public static Result Success
		{
			get { return new Result(0L, ResultSeverity.Success, ""); }
		}

		/// <summary>A success that says a load matched no row.</summary>
		public static Result NoDataFound
		{
			get { return new Result((long)ResultCode.NoDataFound, ResultSeverity.Information, "No data found."); }
		}

		public ResultEntry this[int index]
		{
			get { return m_entries[index]; }
		}

		public int Count
		{
			get { return m_entries.Count; }
		}

		public bool IsSuccess
		{
			get { return m_entries.All(e => e.Severity <= ResultSeverity.Warning); }
		}

		public bool IsNoDataFound
		{
			get { return m_entries.Any(e => e.Code == (long)ResultCode.NoDataFound); }
		}

		/// <summary>A new result holding the entries of both.</summary>
		public Result Add(Result other)
		{
			Result sum = new Result();
			sum.m_entries.AddRange(m_entries);
			if (other != null)
				sum.m_entries.AddRange(other.m_entries);
			return sum;
		}

		public static Result operator +(Result left, Result right)
		{
			return left == null ? right : left.Add(right);
		}

		public override string ToString()
		{
			return string.Join("; ", m_entries.Where(e => e.Code != 0));
		}
	}

	/// <summary>Result codes of the framework.</summary>
	public enum ResultCode : long
	{
		CreateNewComponent = 30,
		ComponentBizRuleNotEffective = 2029,
		ComponentErrorInvalidValue = 28011,
		NoDataFound = 28100,
		RuleCheckIsRequired = 28101,
		ComponentErrorInvalidRecord = 28102,
		DatabaseError = 28103,
		TransactionError = 28104
	}

	/// <summary>Status codes of the component operations.</summary>
	public enum StatusCodes : long
	{
		CheckChildrenInDatabase_ComponentNotEffectiveErrorWithArgs = 2029,
		Add_Fatal = 2031,
		Update_Fatal = 2032,
		Delete_Fatal = 2033,
		SetDataValue_InvalidValues = 28011
	}

	/// <summary>Result codes of the component checks.</summary>
	public static class ResultData
	{
		public const long COMPONENT_NOTEFFECTIVE = 2029;
		public const long COMPONENT_INVALIDDATATYPE = 28011;
		public const long COMPONENT_DATAREQUIRED = (long)ResultCode.RuleCheckIsRequired;
		public const long COMPONENT_INVALIDDATA = (long)ResultCode.ComponentErrorInvalidRecord;
	}
}

namespace Welririx.Core.Metadata.IDS
{
	/// <summary>Message ids of the metadata.</summary>
	public static class Meta
	{
		public const long Core_EntityInvalidValue = 28011;
		public const long LCACostGroupTemplateAlreadyDefined = 59714250296192799;
	}
}
