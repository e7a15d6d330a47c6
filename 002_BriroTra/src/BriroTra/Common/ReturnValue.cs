using System;
using System.Linq;

namespace BriroTra.Common
{
    /// <summary>
    /// Defines a return value object that can be used to provide success/failure status for a method
    /// and obtain optional return object/value, optional string message and/or exception object.
    /// Defines an Option generic inner class that has Nothing property to distinguish between
    /// Some(val) or Nothing defined for better method return.
    /// 
    /// Defines APPEND_DELIMITER, AppendMessage, AppendMessageIfSucceed, Success and Failure
    /// to make the reading of code easier.
    /// 
    /// Defines a + operator to chain ReturnValue objects such as:
    ///   rv = rv1 + rv2
    ///   After a "rv1 + rv2" operation, the user then would need to examine
    ///   the rv returned to see whether it is a success by calling
    ///   the rv.Success
    /// </summary>
    public class ReturnValue
    {
        #region Inner Class

        /// <summary>
        /// Nothing stays true until a non-null value is assigned. Assigning null sets Nothing back
        /// to true but leaves the earlier value readable through Val.
        /// </summary>
        public class Option<T>
        {
            private T m_val;
            public T Val
            {
                get
                {
                    return m_val;
                }

                set
                {
                    // For a non-nullable value type T this test is always true, so any assignment
                    // clears Nothing.
                    if (value != null)
                    {
                        m_val = value;
                        Nothing = false;
                    }
                    else
                    {
                        Nothing = true;
                    }
                }
            }

            public bool Nothing
            {
                get;
                set;
            }

            public Option()
            {
                Nothing = true;
            }
        }

        #endregion

        public enum ResultValue
        {
            SUCCESS = 0,
            FAILURE,
        };

        public ResultValue Result
        {
            get;
            set;
        }

        public Option<String> Message
        {
            get
            {
                return m_Message;
            }

            set
            {
                m_Message = value;
            }
        }

        public Option<System.Exception> Exc
        {
            get
            {
                return m_Exc;
            }

            set
            {
                m_Exc = value;
            }
        }

        public Option<Object> Obj
        {
            get
            {
                return m_Obj;
            }

            set
            {
                m_Obj = value;
            }
        }

        public bool Success
        {
            get
            {
                return (Result == ResultValue.SUCCESS);
            }
        }

        public bool Failure
        {
            get
            {
                return (Result == ResultValue.FAILURE);
            }
        }

        /// <summary>
        /// A new instance starts as FAILURE, so success has to be set explicitly.
        /// </summary>
        public ReturnValue() {
            Result = ResultValue.FAILURE;
        }

        public ReturnValue(ResultValue resVal) {
            this.Result = resVal;
        }

        /// <summary>
        /// For example, appending "b" to "a" gives "a &gt; b".
        /// </summary>
        const string m_APPEND_DELIMITER = " > ";
        public string APPEND_DELIMITER
        {
            get
            {
                return m_APPEND_DELIMITER;
            }
        }

        /// <summary>
        /// Each instance owns its own Option objects. MemberwiseClone would share them, which is
        /// why operator + replaces Message on the copy.
        /// </summary>
        Option<String> m_Message = new Option<string>();
        Option<System.Exception> m_Exc = new Option<Exception>();
        Option<Object> m_Obj = new Option<Object>();

	    /// <summary>
	    /// A null message joins as empty text, so with no prior message appending "x" gives " &gt;
	    /// x", and appending null to "a" gives "a &gt; ". This mutates this instance and returns it
	    /// for chaining.
	    /// </summary>
	    public ReturnValue AppendMessage(String message) {
            Message.Val = Message.Val + this.APPEND_DELIMITER + message;
            return this;
        }

        public ReturnValue AppendMessage(ReturnValue otherReturnValueObject)
        {
            Message.Val = Message.Val + this.APPEND_DELIMITER + otherReturnValueObject.Message.Val;
            return this;
        }

        /// <summary>
        /// The result and Obj come from rv2 and the message is rv1's text joined to rv2's, e.g.
        /// "open" + "read" gives "open &gt; read". Exc is still the same Option instance as rv1's,
        /// and Obj is the same instance as rv2's. Either operand being null throws.
        /// </summary>
        public static ReturnValue operator +(ReturnValue rv1, ReturnValue rv2)
        {
            // make shallow copy of rv1 into return value
            ReturnValue rvRet = (ReturnValue) rv1.MemberwiseClone();

            // give the copy its own message so rv1 is left unchanged
            rvRet.Message = new Option<String>();
            rvRet.Message.Val = rv1.Message.Val;

            // Always append message
            rvRet.AppendMessage(rv2.Message.Val);

            //// And always use resultValue from latest rv
            rvRet.Result = rv2.Result;

            ///// Use new Obj return from the new rv2
            rvRet.Obj = rv2.Obj;

            return rvRet;
        }

        /***************************************
         * When a method calls another method in its implementation, the method call
         * returns a ReturnValue object.  The success/fail status for the outer enclosing
         * method can be set based on the returnValueInnerCall by doing:
         *   
         *   ReturnValue outerMethodRetVal;
         *   ReturnValue returnValueInnerCall = aCurObj.someInnerMethod();
         *   outerMethodRetVal.Result = returnValueInnerCall.Result;
         * 
         * Or it can be done like:
         *   outerMethodRetVal.Result = returnValueInnerCall.Success? ReturnValue.ResultValue.SUCCESS : ReturnValue.ResultValue.FAILURE;
         * 
         ****************************************/
        public ReturnValue SetMessageIfSucceedFail(String successMessage, String failureMessage)
        {
            // Replaces any existing message instead of appending to it.
            if (Success)
                Message.Val = successMessage;
            else
                Message.Val = failureMessage;
            return this;
        }

        public ReturnValue AppendMessageIfSucceed(String successAppendMessage)
        {
            // On failure the message is left unchanged.
            if (Success)
                AppendMessage(successAppendMessage);
            return this;
        }
    }

    /// <summary>
    /// Define type for string parameter passing delegate
    /// </summary>
    /// <param name="stringArg"></param>
    public delegate void DelegateAcceptingStringReturningVoidType(string stringArg);

    /// <summary>
    /// Defines a delegate for creation of the ROI Editor window.
    /// </summary>
    public delegate ROIEditor ShowROIEditorDelegate();
}
