namespace GooglePlayGames.BasicApi
{
    /// <summary>
    /// A delegate to be implemented by a client taking in a data buffer and 
    /// encrypting or decrypting it
    /// </summary>
    /// <param name="encrypt">If set to <c>true</c> encrypt.</param>
    /// <param name="data">The data to be encrypted.</param>
    public delegate byte[] BufferEncrypter(bool encrypt, byte[] data);
}
