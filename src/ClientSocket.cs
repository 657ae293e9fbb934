/*
 * Runs one TCP client connection inside a Unity game loop: it connects asynchronously, reads
 * length-framed messages on IO callback threads and writes queued byte buffers. The IO callbacks
 * never call user code directly. They queue state changes in stateCalls and completed messages in
 * readList, and Update, called each frame by the owner, drains both and fires OnSocketStateChanged
 * on its own thread. Update also counts the connect timeout, and it starts the read chain and
 * pending writes while Over is false and the client is connected. Start must run before Update,
 * because Start creates the mutex that guards readList.
 */
using UnityEngine;
using System;
using System.Net.Sockets;
using System.Collections.Generic;
using System.Threading;

public class ClientSocket
{
    /// <summary>
    /// Kinds of event passed to OnSocketStateChanged. The data is the remote end point text for
    /// Connected, an error text for ConnectFail and FailZero, and a NetMessage for GotMessage.
    /// </summary>
    public enum SocketState
    {
        None,
        Connected,
        ConnectFail,
        FailZero,
        GotMessage
    }
    public delegate void SocketStateChanged(ClientSocket cs, SocketState state, object data);
    /// <summary>
    /// Invoked only from Update, and so also from SendData, which calls Update; it runs on whatever
    /// thread calls them.
    /// </summary>
    public SocketStateChanged OnSocketStateChanged;
    
	TcpClient client = new TcpClient ();

	/// <summary>
	/// Counters shared by every instance. Sends are counted when queued, sent bytes when a write
	/// starts, and received messages and bytes when a message is completed; received bytes include
	/// the header size only for messages that have a body.
	/// </summary>
	public static long MSG_COUNT_SEND = 0;
	public static long MSG_COUNT_RECV = 0;
	public static long MSG_COUNT_RECV_BYTE = 0;
	public static long MSG_COUNT_SEND_BYTE = 0;
	
	/// <summary>
	/// Outgoing buffers in send order; SendData fills this list and Update empties it.
	/// </summary>
	List<byte[]> writeList = new List<byte[]> ();
	/// <summary>
	/// Completed messages from the read callbacks; mutexOnRead is held while they are added and
	/// while Update hands them out.
	/// </summary>
	List<NetMessage> readList = new List<NetMessage> ();

    /// <summary>
    /// Holds the header while one is being read and then the body, each from offset 0. At 40960
    /// bytes it also caps the body length; a longer body ends the connection.
    /// </summary>
    byte[] readBuf = new byte[1024 * 40];
    /// <summary>
    /// Bytes read so far into the current header or body; it is reset to 0 on each switch between
    /// the two.
    /// </summary>
    int readSize = 0;
    /// <summary>
    /// Exactly one of these two flags is true at a time, and onReadResult uses them to route each
    /// completed read to readHead or readBody.
    /// </summary>
    bool readingHead = true;
    bool readingBody = false;

    /// <summary>
    /// Seconds, compared in Update with the sum of Time.deltaTime while the connect is pending.
    /// </summary>
    private float connectTimeout = 10;

    public float ConnectTimeout
    { 
        get
        {
            return connectTimeout;
        }
        set
        {
            connectTimeout = value;
        }
    }
    public bool AutoClose
    {
        get;
        set;
    }
    public int Name { get; set; }

    public bool IsConnected { get { return client.Connected; } }
    /// <summary>
    /// Header of the message being read; readHead fills it, and readBody and addNewMsg use its
    /// BodyLen.
    /// </summary>
    private NetMessage.NetMsgHeader headerProcesing;

    private List<UpdateStateCall> stateCalls = new List<UpdateStateCall>();


    /// <summary>
    /// One queued event, carried from an IO callback to Update.
    /// </summary>
    private class UpdateStateCall
    {
        public SocketState state;
        public object param;

        public void setCall(SocketState state_, object param_)
        {
            state = state_;
            param = param_;
        }
    }

    /// <summary>
    /// Called from the IO callbacks as well as from Update; the list is locked here and while
    /// Update drains it.
    /// </summary>
    private void addStateCall(SocketState st, string info)
    {
        UpdateStateCall call = new UpdateStateCall();
        call.setCall(st, info);
        lock (stateCalls) stateCalls.Add(call);
    }

    public void Start(string ip, int port)
    {
        // Timeouts in milliseconds; the callback sets them again on the connected socket.
        client.SendTimeout = 1000;
        client.ReceiveTimeout = 1000;
        // TcpClient is passed as AsyncState so the callback can call EndConnect on it. ResultCon
        // is set to null on completion, which stops the timeout count in Update; the callback can
        // run before BeginConnect returns, so Update also counts only while it is not completed.
        this.ResultCon = client.BeginConnect(ip, port, new AsyncCallback((IAsyncResult ar) =>
        {
            this.ResultCon = null;
            TcpClient cli = (TcpClient)ar.AsyncState;
            string connectInfo = "OK";
            try
            {
                cli.EndConnect(ar);
                cli.Client.ReceiveTimeout = 1000;
                cli.Client.SendTimeout = 1000;
                cli.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
                addStateCall(SocketState.Connected, cli.Client.RemoteEndPoint.ToString());
                // Clearing Over lets Update start the read chain and send the queued buffers.
                Over = false;
            }
            catch (SocketException se)
            {
                connectInfo = se.Message + " \nErrorCode:" + se.ErrorCode + " " + this.Name;
                addStateCall(SocketState.ConnectFail, connectInfo);
            }
            GameLog.logInfo("Connction info :" + connectInfo);
        }), client);

        // Update and the read callbacks use this mutex, so they rely on Start having run first.
        mutexOnRead = new Mutex();
    }

    public void Close()
    {
        GameLog.logInfo("Close Socket !!!");
		// Over stops Update from starting any further reads or writes, but events already queued
		// still reach the handler on later Updates.
		client.Close ();
        Over = true;
    }
	
    void switchReadHeader()
    {
        readSize = 0;
        readingHead = true;
        readingBody = false;
    }

    void switchReadBody()
    {
        readSize = 0;
        readingHead = false;
        readingBody = true;
    }


    /// <summary>
    /// Copies the first readSize bytes of readBuf into a new body, so it must run before
    /// switchReadHeader resets readSize. For a header-only message the body is null and readSize is
    /// not used.
    /// </summary>
    void addNewMsg()
    {
        mutexOnRead.WaitOne();
        MSG_COUNT_RECV ++;
        NetMessage msg = new NetMessage();
        msg.Header = headerProcesing;
        if(headerProcesing.BodyLen <= 0)
        {
            msg.Body = null;
        }
        else
        {
            byte[] buf = new byte[readSize];
            for (int i = 0; i < buf.Length; i++)
            {
                buf[i] = this.readBuf[i];
            }
            msg.Body = buf;
			MSG_COUNT_RECV_BYTE += buf.Length + NetMessage.HeaderSize;
        }
        
        readList.Add(msg);
        mutexOnRead.ReleaseMutex();
    }
	

    /// <summary>
    /// Starts one asynchronous read, and onReadResult gets its result with this instance as state.
    /// A read may return fewer bytes than asked for, and readHead and readBody then ask for the
    /// rest.
    /// </summary>
    void streamRead(TcpClient client, byte[] buf, int offset, int readSize)
    {
        client.GetStream().BeginRead(buf, offset, readSize, new AsyncCallback(onReadResult), this);
    }

    /// <summary>
    /// Adds a partial header read. Once HeaderSize bytes are in, it parses them and picks the next
    /// read: another header for an empty body, the body otherwise. A body longer than readBuf ends
    /// the connection with ConnectFail. An invalid header is dropped and a fresh header read
    /// starts. Every path except that failure starts exactly one new read, which keeps the chain
    /// going.
    /// </summary>
    void readHead(ClientSocket cs, int readingSize)
    {
        GameLog.logNet("Data Read size = " + readingSize + "  (header)");
        cs.readSize += readingSize;
        if (readSize == NetMessage.HeaderSize)
        {
            // switchReadBody resets readSize, but readBuf still holds the header bytes parsed on
            // the next line.
            cs.switchReadBody();
            headerProcesing.setFromByte(cs.readBuf);
            if(headerProcesing.isHeader)
            {
                GameLog.logCodeServer(this.Name, headerProcesing.Code);
                int needRead = 0;
                if (headerProcesing.BodyLen <= 0)
                {
                    // Header-only message: the state goes back to header reading before addNewMsg
                    // stores it with a null body.
                    cs.switchReadHeader();
                    cs.addNewMsg();
                    needRead = NetMessage.HeaderSize;
                }
                else if (headerProcesing.BodyLen > cs.readBuf.Length)
                {
                    GameLog.logNet("Body length " + headerProcesing.BodyLen + " exceeds read buffer !");
                    cs.switchReadHeader();
                    isReading = false;
                    this.Over = true;
                    this.addStateCall(SocketState.ConnectFail, "Body length too large! " + this.Name);
                    return;
                }
                else
                {
                    cs.switchReadBody();
                    needRead = headerProcesing.BodyLen;
                }
                streamRead(client, cs.readBuf, 0, needRead);
            }
            else
            {
                GameLog.logNet("Bad header data !");
                cs.switchReadHeader();
                streamRead(client, cs.readBuf, 0, NetMessage.HeaderSize);
            }
        }
        else
        {
            // If 3 header bytes have arrived, the read resumes at offset 3 for the remaining
            // HeaderSize minus 3 bytes.
            streamRead(client, cs.readBuf, readSize, NetMessage.HeaderSize - cs.readSize);//再次读取头
        }
    }

    /// <summary>
    /// Adds a partial body read. When readSize reaches BodyLen, the message is queued and a header
    /// read starts; otherwise the rest is requested at the current offset. For example, with a body
    /// length of 100 and a first read of 60 bytes, the next read asks for 40 bytes at offset 60.
    /// </summary>
    void readBody(ClientSocket cs, int readingSize)
    {
        GameLog.logNet("Data Read size = " + readingSize + "  (body)");
        cs.readSize += readingSize;
        if (cs.readSize == headerProcesing.BodyLen)
        {
            // addNewMsg runs before switchReadHeader because it copies readSize bytes.
            cs.addNewMsg();
            cs.switchReadHeader();

            if (client.GetStream().CanRead)
            {
                isReading = true;
                streamRead(client, cs.readBuf, 0, NetMessage.HeaderSize);//开始读头
            }
            else
                isReading = false;
        }
        else
        {
            streamRead(client, cs.readBuf, readSize, headerProcesing.BodyLen - cs.readSize);//再次读取包体
        }
    }
    /// <summary>
    /// True while a read chain is pending. Update starts a new chain only when this is false, and
    /// the chain clears it when it stops.
    /// </summary>
    bool isReading = false;

    /// <summary>
    /// Runs on an IO thread for each read in the chain.
    /// </summary>
    void onReadResult(IAsyncResult result)
    {
        GameLog.logNet(" onReadResult " + result.IsCompleted);
        if (result.IsCompleted)
        {
            ClientSocket cs = (ClientSocket)result.AsyncState;
            int readingSize = 0;
            // A socket closed or reset while the read was pending ends the read like a closed stream.
            try { readingSize = cs.client.GetStream().EndRead(result); } catch (Exception) { }
            GameLog.logNet("onReadResult count " + readingSize);
            // Zero bytes means the peer closed the stream or EndRead threw. The chain stops and
            // FailZero is queued.
            if (readingSize == 0)
            {
                readingHead = true;
                readingBody = false;
                readSize = 0;
                GameLog.logInfo("No Data for Read shell close!");
                isReading = false;
                this.Over = true;
                this.addStateCall(SocketState.FailZero, "No Data For Close! " + this.Name);
            }
            else
            {
                // A socket closed while the chain runs ends the chain; the failure is reported
                // through Update like a failed send.
                try
                {
                    if (readingHead)
                    {
                        readHead(cs, readingSize);
                    }
                    else if (readingBody)
                    {
                        readBody(cs, readingSize);
                    }
                }
                catch (System.Exception ex)
                {
                    isReading = false;
                    this.Over = true;
                    this.addStateCall(SocketState.ConnectFail, "Read failed! " + ex.Message + " " + this.Name);
                }
            }
        }
    }
    /// <summary>
    /// Set by Update before it starts writes and cleared by onWriteResult.
    /// </summary>
    bool isWriting = false;
    void onWriteResult(IAsyncResult result)
    {
        if (result.IsCompleted)
        {
            ClientSocket cs = (ClientSocket)result.AsyncState;
            try
            {
                cs.client.GetStream().EndWrite(result);
            }
            catch (System.Exception ex)
            {
                // A failed send, or a socket closed under it, is reported like a lost connection.
                this.addStateCall(SocketState.ConnectFail, "Send failed! " + ex.Message + " " + this.Name);
                Over = true;
            }
            // Clearing isWriting lets a later Update send the buffers queued since then.
            isWriting = false;
            GameLog.logNet(" " + this.writeList.Count + " msg wait for send.");
        }
        else
            GameLog.logNet(" " + this.writeList.Count + " err !!!! .");
    }

    Mutex mutexOnRead;
    public void Update()
    {
        // The count runs only while the connect is still pending; the connect callback sets
        // ResultCon to null once it finishes.
        if(this.ResultCon != null && !this.ResultCon.IsCompleted)
        {
            this.connectTime += Time.deltaTime;
            if(this.connectTime > connectTimeout)
            {
                // Closing the wait handle and dropping ResultCon stops the count; the TcpClient
                // itself is not closed here.
                this.ResultCon.AsyncWaitHandle.Close();
                this.ResultCon = null;
                this.addStateCall(SocketState.ConnectFail, "Connection time out!");
            }
        }
        // Queued callbacks run in order, before the received messages, under the list's lock.
        // OnSocketStateChanged is called here without a null check.
        lock (stateCalls)
        while(stateCalls.Count > 0)
        {
            UpdateStateCall call = stateCalls[0];
            stateCalls.RemoveAt(0);
            OnSocketStateChanged(this, call.state, call.param);
        }
        // Messages are handed out only when a handler is set, so without one they stay queued.
        if(readList.Count > 0 && OnSocketStateChanged != null)
        {
            mutexOnRead.WaitOne();
            while (readList.Count > 0)
            {
                NetMessage msg = readList[0];
                readList.RemoveAt(0);

                OnSocketStateChanged(this, SocketState.GotMessage, msg);
            }
            mutexOnRead.ReleaseMutex();
        }

        try
        {
            if (!Over)
            {
                if (client.Connected)
                {
                    // Starts the read chain once per connection; later reads are started by the
                    // callbacks themselves.
                    if (client.GetStream().CanRead && isReading == false)
                    {
                        isReading = true;
                        streamRead(client, this.readBuf, 0, NetMessage.HeaderSize);//开始读头
                    }
                    if (client.GetStream().CanWrite && isWriting == false)
                    {
                        // This loop starts a BeginWrite for every queued buffer. isWriting only
                        // keeps later Updates out of this block until one of those writes
                        // completes.
                        while (writeList.Count > 0)
                        {
                            isWriting = true;
                            byte[] sendbuf = writeList[0];
                            MSG_COUNT_SEND_BYTE += sendbuf.Length;
                            writeList.RemoveAt(0);
                            client.GetStream().BeginWrite(sendbuf, 0, sendbuf.Length, new AsyncCallback(onWriteResult), this);
                        }
                    }
                    
                }
            }
        }
        catch (System.Exception ex)//客户端错误。
        {
            // A failure while starting a read or write queues ConnectFail and sets Over, so later
            // Updates do not retry.
            GameLog.logInfo("- - - - - - - - [ Client LOSE CONNECT!! ] - - - - - - - ");
            this.addStateCall(SocketState.ConnectFail, "Client LOSE CONNECT!! " + ex.Message + " " + this.Name);
            Over = true;
        }
    }

    /// <summary>
    /// ResultCon is the pending connect, null once done or timed out; Over stops Update from
    /// starting IO; connectTime is the seconds spent waiting to connect.
    /// </summary>
    IAsyncResult ResultCon;
    bool Over = false;
    float connectTime = 0;
    private static byte[] zeroCheck = new byte[0];
    /// <summary>
    /// Queues the encoded message and calls Update at once, so the write starts without waiting for
    /// the next frame. Because Update also drains the queued events, OnSocketStateChanged can run
    /// inside this call. A null message is ignored.
    /// </summary>
    public void SendData(NetMessage msg)
    {
		if (msg != null) {
			GameLog.logCodeClient (this.Name, msg.Header.Code);
			MSG_COUNT_SEND++;
			writeList.Add (msg.MessageBytes ());
			Update();
		}

    }
}
