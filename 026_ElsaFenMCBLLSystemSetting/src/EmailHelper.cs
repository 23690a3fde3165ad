/*
 * Sends one HTML email per call through SMTP, using server, port, SSL, sender and credential
 * settings taken from the EmailSetEntity given at construction.
 */
namespace ElsaFen.MC.BLL.SystemSetting
{
    using System;
    using System.Text;
    using System.Net;
    using System.Net.Mail;
    using ElsaFen.Common.Entities;

    public class EmailHelper
    {
        /// <summary>
        /// One client per helper, reused by each send; its settings are reapplied from entity every
        /// time.
        /// </summary>
        SmtpClient smtp = new SmtpClient();
        EmailSetEntity entity = null; 

        public EmailHelper(EmailSetEntity _entity)
        {
            this.entity = _entity;
        }

        public void SendEmail(string subject, string message, string toEmail)
        {
            //设置SMTP服务器信息
            smtp.DeliveryMethod = SmtpDeliveryMethod.Network;//指定电子邮件发送方式（通过网络发送到SMTP服务器） 
            // entity must not be null, as every server setting is read from it here on each call;
            // when CredentialsFlag is set, sendEmail also serves as the login name.
            smtp.EnableSsl = entity.SSLFlag;
            smtp.Host = entity.smtpServer;
            //指定邮件服务的端口  
            smtp.Port = entity.smtpPort;
            //指定should或者不应使用默认凭据发送电子邮件    
            if (entity.CredentialsFlag)
                smtp.Credentials = new NetworkCredential(entity.sendEmail, entity.password);
            else
                smtp.UseDefaultCredentials = true;
            //声明一个Email对象，用来发送邮件   
            MailMessage mail = new MailMessage();
            mail.Priority = MailPriority.Normal;//定义邮件优先级（Low Normal High三个等级） 
            //发件人   
            mail.From = new MailAddress(entity.sendEmail, entity.Alias, System.Text.Encoding.UTF8);
            //收件人  

            mail.To.Add(toEmail);

            //邮件标题  
            mail.Subject = subject;
            mail.SubjectEncoding = System.Text.Encoding.UTF8;
            //邮件内容  
            //邮件内容是否使用HTML  
            mail.IsBodyHtml = true;
            //邮件Body是否使用指定文本编码方式，HTML邮件需要用Unicode  
            mail.BodyEncoding = System.Text.Encoding.UTF8;
            // The body is sent as HTML in UTF-8, so plain text that contains markup characters
            // must be escaped before it is passed in.
            mail.Body = message;//邮件主内容  
            try
            {
                // Send blocks until the server accepts the message; any SmtpException is passed on
                // to the caller.
                smtp.Send(mail);//发送邮件  
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


    }
}
