/*
 * Holds one line of random letters and digits. After a random delay of up to a second it adds one
 * symbol, then drops the oldest characters to keep within a random maximum length.
 */
using UnityEngine;

public class Row {


	private char[] chars = "abcdefghijkmnopqrstuvwxyzABCDEFGHJKLMNOPQRSTUVWXYZ0123456789".ToCharArray();
	private float lastTimeUpdated;
	private float delay;
	public string message;

	private int maxLength;
	
	public Row(int length)
	{
		lastTimeUpdated = 0;
		delay = Random.Range(0f, 1.0f);
		
		message = string.Empty;
		// The integer Random.Range excludes its upper bound, so length 10 gives 5 to 9.
		maxLength = Random.Range(length/2, length);
		
	}
	
	public void Update(float time)
	{
		
		if (time > lastTimeUpdated + delay)
		{
			message += GetSymbol();
			if (message.Length > maxLength)
			{
				// Trims from the front so the newest symbols stay. For example, length 8 with
				// maxLength 7 removes 1.
				message= CutOffLeft(message, message.Length - maxLength);
			}
			lastTimeUpdated = time;
		}
	}
	
	/// <summary>
	/// From comments of http://stackoverflow.com/questions/317197/chopping-off-beginning-of-a-string
	/// </summary>
	private string CutOffLeft(string str, int count)
	{
		return new string(
			str.ToCharArray(),
			count,
			str.Length - count);
	}	
	
	private string GetSymbol()
	{
		char c = chars[Random.Range(0, chars.Length)];
		if (char.IsLetterOrDigit(c)) 
			return char.ToString(c);
		
		else return GetSymbol();
	}	
	
}
