/*
 * Serializes generated Thrift structs through the binary protocol into an in-memory transport and
 * reads them back, checking values, unset optional fields and required-field checks.
 * MemoryTransport keeps one MemoryStream for both writing and reading, so the stream is rewound
 * between the two. RoundTrip writes, rewinds, reads, and then checks that the reader used every
 * byte written. The last test feeds a call for an unknown method to the service processor and
 * decodes the exception reply it writes.
 */
using System.Collections.Generic;
using System.IO;
using Thrift;
using Thrift.Protocol;
using Thrift.Transport;
using Xunit;

namespace Security.Tests.Thrift
{
    public class GeneratedTypesTests
    {
        /// <summary>
        /// Reads and writes share one stream and position, so a reader must rewind Position to 0
        /// after writing or it starts at the end and gets 0 bytes.
        /// </summary>
        class MemoryTransport : TTransport
        {
            public readonly MemoryStream Stream = new MemoryStream();
            public override bool IsOpen { get { return true; } }
            public override void Open() { }
            public override void Close() { }
            public override int Read(byte[] buf, int off, int len) { return Stream.Read(buf, off, len); }
            public override void Write(byte[] buf, int off, int len) { Stream.Write(buf, off, len); }
        }

        /// <summary>
        /// The written and read objects may be of different types; the required-field test uses
        /// this to give User_access_rule a stream that lacks its fields.
        /// </summary>
        static T RoundTrip<T>(TBase written, T read) where T : TBase
        {
            var trans = new MemoryTransport();
            written.Write(new TBinaryProtocol(trans));
            trans.Stream.Position = 0;
            read.Read(new TBinaryProtocol(trans));
            // Position equal to Length shows the reader stopped exactly at the end of the struct,
            // with nothing left unread.
            Assert.Equal(trans.Stream.Length, trans.Stream.Position);
            return read;
        }

        [Fact]
        public void UserRecord_WithTemplatesAndAccessRule_ReadsBackAsWritten()
        {
            // Only Keyboard, PIN_control and the face rule are set, so any other trigger or
            // control flag must come back as not set.
            var rule = new User_access_rule(new User_rule_trigger_check { Keyboard = true },
                new User_rule_control_check { PIN_control = true, User_face_auth_rule_control = User_access_face_auth_rule.DetectionMandatory });
            rule.Reference_check = new User_rule_reference_check { Smart_card = true };
            // Assigning false still marks the field as set; this is checked after the read.
            rule.Allow_bio_substitution = false;
            // -3 checks that a signed byte index survives, 0xFF checks an unsigned top byte, and
            // Expiry_date leaves day unset on purpose.
            var record = new User_DB_record { Name_UTF8 = "Ozola", First_name_UTF8 = "Līga", Duress_finger_index = -3, User_card_sn = new byte[] { 1, 2, 0xFF },
                Expiry_date = new Date_time { Year = 2031, Month = 12 }, Access_rule = rule, VIP_list_flag = true, Templates = new List<User_templates>
                {
                    new User_templates { Template_number = 7, Template_type = Biofinger_template_type.pk_wave_system_lite, Template_data = new byte[] { 9, 8 }, Finger_status = Biofinger_status.safe },
                    new User_templates { Template_number = 10, Template_type = Biofinger_template_type.pkcomp, Template_data = new byte[0], Finger_status = Biofinger_status.bandaged },
                } };

            var back = RoundTrip(record, new User_DB_record());

            Assert.Equal(("Ozola", "Līga", (sbyte)-3, true), (back.Name_UTF8, back.First_name_UTF8, back.Duress_finger_index, back.VIP_list_flag));
            Assert.Equal(new byte[] { 1, 2, 0xFF }, back.User_card_sn);
            // Day was never assigned, so after the read its __isset flag must stay false.
            Assert.Equal((2031, 12, false), (back.Expiry_date.Year, back.Expiry_date.Month, back.Expiry_date.__isset.day));
            Assert.False(back.__isset.white_list_flag);
            Assert.Equal(2, back.Templates.Count);
            Assert.Equal((10, Biofinger_template_type.pkcomp, 0, Biofinger_status.bandaged),
                ((int)back.Templates[1].Template_number, back.Templates[1].Template_type, back.Templates[1].Template_data.Length, back.Templates[1].Finger_status));
            Assert.Equal(new byte[] { 9, 8 }, back.Templates[0].Template_data);
            Assert.True(back.Access_rule.Trigger_check.Keyboard);
            Assert.False(back.Access_rule.Trigger_check.__isset.contactless);
            Assert.Equal(User_access_face_auth_rule.DetectionMandatory, back.Access_rule.Control_check.User_face_auth_rule_control);
            Assert.True(back.Access_rule.Reference_check.Smart_card);
            // Set by the assignment of false above, which shows that a set flag travels with a
            // false value.
            Assert.True(back.Access_rule.__isset.allow_bio_substitution);
        }

        [Fact]
        public void UserAccessRule_WithoutRequiredField_IsRejected()
        {
            // A Date_time with no field assigned is read back as a User_access_rule, so the reader
            // reaches the struct end without Trigger_check and must throw INVALID_DATA.
            var read = Assert.Throws<TProtocolException>(() => RoundTrip(new Date_time(), new User_access_rule()));
            Assert.Equal((TProtocolException.INVALID_DATA, "required field Trigger_check not set"), (read.getType(), read.Message));
            // Write also checks required fields: Trigger_check is present, so the failure names
            // Control_check.
            var write = Assert.Throws<TProtocolException>(() => new User_access_rule { Trigger_check = new User_rule_trigger_check() }.Write(new TBinaryProtocol(new MemoryTransport())));
            Assert.Equal("required field Control_check not set", write.Message);
        }

        [Fact]
        public void Processor_UnknownMethod_AnswersUnknownMethodException()
        {
            var input = new MemoryTransport();
            var call = new TBinaryProtocol(input);
            // Sequence id 41 must come back unchanged in the reply.
            call.WriteMessageBegin(new TMessage("no_such_method", TMessageType.Call, 41));
            // Stands as the call's arguments; the processor has to skip this whole struct for an
            // unknown method.
            new User_DB_record { Name_UTF8 = "skipped" }.Write(call);
            call.WriteMessageEnd();
            input.Stream.Position = 0;
            var output = new MemoryTransport();

            // The handler is null because an unknown name never reaches it; Process still returns
            // true after writing the exception.
            Assert.True(new MA5G_generic_commands.Processor(null).Process(new TBinaryProtocol(input), new TBinaryProtocol(output)));

            // The arguments were consumed up to the end, so the next message on the input would
            // start cleanly.
            Assert.Equal(input.Stream.Length, input.Stream.Position);
            output.Stream.Position = 0;
            var reply = new TBinaryProtocol(output);
            TMessage msg = reply.ReadMessageBegin();
            // The reply echoes the name and sequence id, with the message type changed to
            // Exception.
            Assert.Equal(("no_such_method", TMessageType.Exception, 41), (msg.Name, msg.Type, msg.SeqID));
            Assert.Equal(TApplicationException.ExceptionType.UnknownMethod, TApplicationException.Read(reply).ErrorType);
        }
    }
}
