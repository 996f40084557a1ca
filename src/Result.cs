/*
 * A generic serializable reply: a code, a success flag, a message and typed data.
 */
using System;

[Serializable]
public class Result<T>
{
    public int code;
    public bool success;
    public string msg;
    public T data;
}
