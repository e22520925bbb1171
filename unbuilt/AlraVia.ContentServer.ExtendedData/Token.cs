/*
 * Declares the token kinds and a record that pairs each kind with its text.
 */
using System;

namespace AlraVia.ContentServer.ExtendedData
{
    internal enum TokenTypes
    {
        Unknown,
        StartAssocObject,
        StartRecordObject,
        EndObject,
        StartRecordArray,
        EndRecordArray,
        StartList,
        EndList,
        String,
        Number,
        QuestionMark,
        Equals,
        True,
        False,
        Comma,
        Date,
    }

    /// <summary>
    /// As a record, two tokens are equal when both Type and Value match.
    /// </summary>
    internal record Token(TokenTypes Type, string Value);
}
