/*
 * Declares void delegate types taking zero to four generic arguments, plus two binding callbacks
 * that receive a list of items or a single item.
 */
using System;
using System.Collections.Generic;

namespace Framework.Delegate
{  
   public delegate void NoParamsHandler();
    public delegate void OneParamHandler<T>(T t);
    public delegate void TwoParamsHandler<T, K>(T t, K k);
    public delegate void ThreeParamsHandler<T, K, L>(T t, K k, L l);
    public delegate void FourParamsHandler<T, K, L, M>(T t, K k, L l, M m);
    public delegate void BindDataSourceHandler<T>(List<T> List);
    public delegate void BindModelHandler<T>(T t);
}
