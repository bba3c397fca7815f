/*
 * ICachedTransaction implementation with no behavior. It can be stored or passed wherever the
 * interface is expected, but reading any of its three properties, or calling Process or
 * HandleTransactionProcessed, throws NotImplementedException.
 */
using Belsavel.Core.API;
using Belsavel.Core.Protobuf;
using System;

namespace Belsavel.CurrencyShop
{
  public class NullCachedTransaction : ICachedTransaction
  {
    public SelfDescribingProtobufMessage ApiRequestMessage
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public string ProductId
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public string TransactionId
    {
      get
      {
        throw new NotImplementedException();
      }
    }

    public void Process(IAPIRequestObserver observer)
    {
      throw new NotImplementedException();
    }

    public void HandleTransactionProcessed()
    {
      throw new NotImplementedException();
    }
  }
}
